using PelviMex.AddOn;

namespace PelviMex.Loader
{
}
