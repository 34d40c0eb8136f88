/*
 * Dependencies a language-change action uses: a confirm/cancel dialog, writing the language file,
 * relaunching a process and reading current arguments.
 */
using System;
using System.Diagnostics;

namespace wpfview.controllers.actions.utility
	{
	internal interface ILanguageChangeActionDependencyProvider
		{
		void ShowDialog( Action confirmFunc, Action cancelFunc );
		void WriteLanguageFile( String language, String languageFile );
		Boolean RunProcessRelauncher( ProcessStartInfo startInfo );
		String GetCurrentProcessArguments();
		}
	}
