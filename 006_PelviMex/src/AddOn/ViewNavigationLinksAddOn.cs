using System;
using System.Reflection;

namespace PelviMex.AddOn
{
	// This particular view navigation links type is slated for elimination.
	// It should not be used nor copied in the future.
	[Obsolete]
	public class PrimaryViewNavigationLinks : IViewNavigationLinksLocationType, PelviMex.ITypeIsIdentity
	{
		[Obsolete]
		public static readonly IViewNavigationLinksLocationType Instance;

		static PrimaryViewNavigationLinks()
		{
			var assemblyObj = Assembly.Load( "PelviMex.Utilities" );
			var typeObj = assemblyObj.GetType( "PelviMex.AddOn.PrimaryViewNavigationLinks2" );
			var fieldInfo = typeObj.GetField( "Instance", BindingFlags.Static | BindingFlags.Public );
			Instance = fieldInfo.GetValue( null ) as IViewNavigationLinksLocationType;
		}
	}

	// This particular view navigation links type is slated for elimination.
	// It should not be used nor copied in the future.
	[Obsolete]
	public class OfferViewNavigationLinks : IViewNavigationLinksLocationType, PelviMex.ITypeIsIdentity
	{
		[Obsolete]
		public static readonly IViewNavigationLinksLocationType Instance;

		static OfferViewNavigationLinks()
		{
			var assemblyObj = Assembly.Load( "PelviMex.Utilities" );
			var typeObj = assemblyObj.GetType( "PelviMex.AddOn.OfferViewNavigationLinks2" );
			var fieldInfo = typeObj.GetField( "Instance", BindingFlags.Static | BindingFlags.Public );
			Instance = fieldInfo.GetValue( null ) as IViewNavigationLinksLocationType;
		}
	}
}
