/*
 * Header that takes arbitrary content and can hide its buttons.
 */
using System;

namespace wpfview.views.headers
	{
	internal interface IContentHeader
		{
		void SetContent( Object content, Boolean hideButtons );
		}
	}
