using System;
using System.Reflection;

namespace PelviMex
{
	[Obsolete]
	public class MissingInterfaceHandler
	{
		private static readonly MethodInfo getAdapterMethodInfo;

		static MissingInterfaceHandler()
		{
			var assemblyObj = Assembly.Load( "PelviMex.Core" );
			var typeObj = assemblyObj.GetType( "PelviMex.TypeIsIdentityAdapterFactory" );
			getAdapterMethodInfo = typeObj.GetMethod( "GetAdapter", BindingFlags.Static | BindingFlags.Public, null, new Type[] { typeof( object ) }, null );
		}

		[Obsolete]
		public static I Get<I>(object obj) where I : class
		{
			if (obj is I)
			{
				return obj as I;
			}

			var adapter = getAdapterMethodInfo.Invoke( null, new object[] { obj } ) as ITypeProvider;

			return adapter.ProvideType<I>();
		}
	}
}
