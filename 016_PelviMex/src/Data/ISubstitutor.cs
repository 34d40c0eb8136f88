namespace PelviMex.Data
{
}
