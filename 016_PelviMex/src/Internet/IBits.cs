using System.Windows;
using System.Windows.Interop;
using PelviMex.Data;

namespace PelviMex.Internet
{
}
