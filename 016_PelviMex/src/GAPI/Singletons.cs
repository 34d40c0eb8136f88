/*
 * Declares containers that each expose a single string key or a single action.
 */
using System;
using System.Windows;
using PelviMex.AddOn;
using PelviMex.Notifications;

namespace PelviMex.GAPI
{
   public interface ISingleMELDANIXStringKeyContainer
   {
      string MELDANIXStringKey { get; }    
   }

   public interface ISingleActionContainer
   {
      PelviMex.Actions.IAction Action { get; }
   }
}
