/*
 * Holds add-ons that serve as UI elements, keyed by their context-unique name, and lets callers
 * either get an element now or be called back once it is registered. Register fetches the add-on
 * from the add-on loader, stores it, then runs callbacks queued under that name.
 * ExecuteOrSubscribeToAddition runs its callback at once if the element exists, or queues it
 * otherwise. One lock on additionObservers guards both dictionaries. Callbacks run through
 * UISynchronization.Invoke when the current thread is not the UI thread.
 */
using System;
using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.Provider
{
	public class UIElementRegistry : IUIElementRegistry
	{
		private readonly Dictionary<string, ITypeProvider> elementsByName = new Dictionary<string, ITypeProvider>();
		private readonly Dictionary<string, List<Action<ITypeProvider>>> additionObservers = new Dictionary<string,List<Action<ITypeProvider>>>();

		protected ITypeProvider GetElementByName( string name )
		{
			ITypeProvider foundElement;
			lock( additionObservers )
			{
				elementsByName.TryGetValue( name, out foundElement );
			}

			return foundElement;
		}
		
		public void Register( IContextUniqueIdentification elementId )
		{
			var element = Core.Instance.AddOnLoader.GetLoadedAddOnById( elementId ) as ITypeProvider;

			// We should not allow an ITypeProvider to be null.
			if( element == null )
			{
				throw new Exception( "Core.Instance.Providers does not have an instance for the id: " + elementId.Id + ".  " + 
					                 "This may be because IUIElementRegistry.Register was called in an addon method previous to OnAfterLoaded." );
			}

			var name = element.ProvideType<IContextUniqueIdentification>().Name;

			lock( additionObservers )
			{
				// Dictionary.Add throws when the name is already present, so a given name can be
				// registered only once.
				elementsByName.Add( name, element );
			}

			RunAdditionObserver( name, element );
		}

		/// <summary>
		/// Only Name is used for the lookup; the Id of elementId plays no part.
		/// </summary>
		public ITypeProvider FindById( IContextUniqueIdentification elementId ) 
		{
			return GetElementByName( elementId.Name );
		}

		public void ExecuteOrSubscribeToAddition( IContextUniqueIdentification elementId, Action<ITypeProvider> onAdded )
		{
			var name = elementId.Name;
			ITypeProvider typeProvider;

			// Block on the collection
			lock( additionObservers )
			{
				// GetElementByName takes the same lock again, and Monitor locks are reentrant, so
				// the current thread does not block here.
				typeProvider = GetElementByName( name );

				// Can't find the element?  Save the observer for later.
				if( typeProvider == null )
				{
					lock( additionObservers ) 
					{
						if( !additionObservers.ContainsKey( name ) )
						{
							additionObservers.Add( name, new List<Action<ITypeProvider>>() );
						}
						
						additionObservers[ name ].Add( onAdded );
					}

					return;
				}
			}

			// Found the element?  Invoke the observer.
			if( Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread )
			{
				Core.Instance.UISynchronization.Invoke( () => { onAdded( typeProvider ); } );
			}
			else
			{
				onAdded( typeProvider );
			}
		}

		private void RunAdditionObserver( string name, ITypeProvider typeProvider ) 
		{
			// The callbacks are copied while the lock is held and invoked after it is released, so
			// a callback that calls back into the registry does not run under the lock.
			var observers = new List<Action<ITypeProvider>>();
			
			lock( additionObservers ) 
			{
				if( additionObservers.ContainsKey( name ) )
				{
					observers.AddRange( additionObservers[ name ] );
				}
			}
			
			// Make sure this invokes proper from UI thread.
			if( Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread )
			{
				Core.Instance.UISynchronization.Invoke( () => { observers.ForEach( f => f( typeProvider ) ); } );
			}
			else
			{
				observers.ForEach( f => f( typeProvider ) );
			}
		}		
	}
}
