/*
 * Describes template data and the template that renders it: CreateUIElement takes
 * IViewTemplateData and returns the built element as an untyped object. The data carries
 * navigation link groups as arrays, elements, a background, a template type, a trackable name and
 * a settable AlreadyDrawn flag. The text, table, list and image members are obsolete, and the
 * obsolete subinterface redeclares Background, which hides the base property of the same name.
 */
using System;
using PelviMex.View;
using PelviMex.AddOn.Text;
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    [Obsolete]
    public interface IViewTemplateDataWithBackground : IViewTemplateData
    {
        IBackground Background { get; }
    }

    public interface IViewTemplateData
    {
        ITypeProvider View { get; }
        IEnumerable<IViewNavigationLink[]> NavigationLinks { get; }

        [Obsolete]
        IEnumerable<IBlock> TextBlocks { get; }
        [Obsolete]
        IEnumerable<IParagraph[][]> Tables { get; }
        [Obsolete]
        IEnumerable<IParagraph[]> Lists { get; }
        [Obsolete]
        IEnumerable<String> ImagePaths { get; }
        
        Type TemplateType { get; }

        IEnumerable<IUIElement> Elements { get; }
        bool AlreadyDrawn { get; set; }

        IBackground Background { get; }
        string TrackableName { get;}
        
    }
    public interface IViewTemplate
    {
        object CreateUIElement(IViewTemplateData templateData);
    }
}
