/*
 * An obsolete device record that exposes only a description.
 */
using System;

namespace PelviMex.AddOn
{
	[Obsolete]
    public interface IProductDevice
    {
		String Description { get; }
	}
}
