/*
 * Declares the handler signature for events that carry JALDALIXCategoryEventArgs.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.Actions; 

namespace  wpfview.views.pages.home
{
    public delegate void JALDALIXCategoryEventHandler(object sender, JALDALIXCategoryEventArgs e);

}
