using System;
using System.Reflection;

namespace PelviMex
{
	[Obsolete]
	public class MissingInterfaceHandler2
	{
		private static readonly MethodInfo getAdapterMethodInfo;

		static MissingInterfaceHandler2()
		{
			var assemblyObj = Assembly.Load( "PelviMex.Core" );
			var typeObj = assemblyObj.GetType( "PelviMex.TypeIsIdentityAdapterFactory" );
			// The lookup runs once, in the static constructor, matching by name and a single
			// object parameter, so every call reuses this MethodInfo.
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

		[Obsolete]
		public static string GetProcessUniqueId(object obj)
		{
			return Get<IProcessUniqueIdentification>(obj).Id;
		}
	}
}
