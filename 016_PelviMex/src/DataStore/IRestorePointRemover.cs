namespace PelviMex.DataStore
{
}
