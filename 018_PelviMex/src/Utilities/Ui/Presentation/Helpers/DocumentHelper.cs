/*
 * Builds WPF flow-document content, such as paragraphs, tables, lists and text blocks, from add-on
 * document definitions, and filters mouse presses inside the documents it creates. Every builder
 * turns spans into inlines through GetInlines and CreateViewSpan. That path nests formatting spans
 * and turns hyperlink spans into links that run the span's tagged action. The static constructor
 * reads configuration into two shared fonts: a localized override family, which CreateFlowDocument
 * applies, and a bold face, which CreateSpanFromFontStyle uses. When an accessible viewer is
 * passed, the table, list and block builders also append span text to its overridden content as
 * they build.
 */
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.GAPI;
using PelviMex.View;
using PelviMex.Utilities.AddOn;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using FontFamily = System.Windows.Media.FontFamily;
using FontStyle = PelviMex.AddOn.Text.FontStyle;
using TextBlock = System.Windows.Controls.TextBlock;
using TextRange = System.Windows.Documents.TextRange;
using Path = System.Windows.Shapes.Path;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    /// <summary>
    /// Helper class for documents
    /// </summary>
    public class DocumentHelper
    {
        /// <summary>
        /// Stays null unless the localized font setting names a real family. CreateFlowDocument
        /// then falls back to the caller's default family.
        /// </summary>
        private static readonly FontFamily OverrideFontFamily;
        /// <summary>
        /// Stays null for every customer except the one special-cased in the static constructor. A
        /// null value makes CreateSpanFromFontStyle use WPF's Bold element instead.
        /// </summary>
        private static readonly FontFamily BoldFont;

        /// <summary>
        /// Runs once, before first use of the class, so configuration or language changes after
        /// that point do not reach either font.
        /// </summary>
        static DocumentHelper()
        {
            // Dashes in the language tag become underscores in the setting key, so a language of
            // "en-US" reads the setting "font.text.family.en_US".
            string fontFamilyLocalizedSetting = Core.Instance.Configuration.GetSetting("font.text.family." + Core.Instance.Localization.Language.Replace("-", "_"));
            // An empty setting and the literal "default" both mean no override.
            if (!string.IsNullOrEmpty(fontFamilyLocalizedSetting) && !fontFamilyLocalizedSetting.Equals("default"))
            {
                OverrideFontFamily = new FontFamily(fontFamilyLocalizedSetting);
            }

            // Only one customer value switches bold text to a dedicated font face. Every other
            // customer keeps BoldFont null.
            if (Core.Instance.Configuration.Customer == "dell")
            {
                // Loads a font face bundled in the theme assembly's Fonts folder through a pack
                // URI.
                BoldFont = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Museo Sans For Dell 700");
            }
        }

        /// <summary>
        /// Creates a document representing the content of the default page
        /// </summary>
        /// <returns>Flow document containing all the controls</returns>
        public static FlowDocument CreateFlowDocument(string defaultFontFamily, Thickness pagePadding)
        {
            // Every span built later inherits these document-level values unless GetInlines or a
            // style overrides them. MaxHeight stacking lets a line grow to fit taller inline
            // content, such as the TextBlock containers that wrap hyperlinks.
            FlowDocument flowDocument = new FlowDocument
            {
                FontFamily = OverrideFontFamily ?? new FontFamily(defaultFontFamily),
                FontSize = 14D,
                TextAlignment = TextAlignment.Left,
                Cursor = Cursors.Arrow,
                PagePadding = pagePadding,
                LineStackingStrategy = LineStackingStrategy.MaxHeight
            };

            // Hooking the tunnelling preview event means each document made here filters presses
            // through IsClickableElement before its children see them.
            flowDocument.PreviewMouseDown += HandleMouseDown;

            return flowDocument;
        }

        /// <summary>
        /// Marking a preview event handled in WPF also stops its paired bubbling MouseDown from
        /// reaching ordinary handlers. So only presses on elements judged clickable get through.
        /// </summary>
        public static void HandleMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (IsClickableElement(e.OriginalSource))
            {
                // Leaving Handled false lets the link, button or tagged element below react to the
                // press as usual.
                e.Handled = false;
                return;
            }

            // Any press on plain document content is swallowed here.
            e.Handled = true;
        }

        /// <summary>
        /// Checks run in order and the first match returns true. The fallback is false. The source
        /// must not be null, because GetType is called on it directly.
        /// </summary>
        private static bool IsClickableElement(object originalSource)
        {
            // The chrome type is matched by its simple type name only, so a type with that name in
            // any namespace qualifies.
            if (originalSource is TextBlock || originalSource.GetType().Name == "ButtonChrome")
            {
                return true;
            }

            // Walks up the content-element parents and stops at the first parent that is not a
            // content element. For example, a Run whose parent is an AccessibleHyperlink, as
            // CreateViewSpan builds, returns true on the first step.
            for (FrameworkContentElement element = originalSource as FrameworkContentElement; element != null; element = element.Parent as FrameworkContentElement)
            {
                if (element.Parent is AccessibleHyperlink)
                {
                    return true;
                }
            }

            // Walks the logical parents of framework elements. A hit on any Border, or on an
            // element whose parent is a BulletDecorator, counts as clickable.
            for (FrameworkElement element = originalSource as FrameworkElement; element != null; element = element.Parent as FrameworkElement)
            {
                if (element.Parent is BulletDecorator || element is Border)
                {
                    return true;
                }
            }

            // Elements carrying an ElementTagHelper tag, like the hyperlinks CreateViewSpan tags,
            // are treated as clickable even when no earlier check matched.
            if (originalSource is FrameworkElement && (originalSource as FrameworkElement).Tag is ElementTagHelper)
            {
                //Tagged elements can be clickables
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets a new document viewer paragraph
        /// </summary>
        /// <returns>Document viewer paragraph control</returns>
        [Obsolete]
        public static Paragraph GetDocumentViewParagraph(IParagraph addonParagraph)
        {
#pragma warning disable 612
            Paragraph viewParagraph = new Paragraph();
#pragma warning restore 612

            // A null margin leaves the Paragraph's default margin in place.
            if (addonParagraph.Margin != null)
            {
                IMargin margin = addonParagraph.Margin;
                viewParagraph.Margin = new Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
            }
            // Passes accessible true, so hyperlinks arrive wrapped in their own TextBlock
            // containers instead of as bare spans.
            GetInlines(addonParagraph.Spans, true).ForEach(viewParagraph.Inlines.Add);

            return viewParagraph;
        }

        /// <summary>
        /// Gets a new document viewer paragraph
        /// </summary>
        /// <returns>Document viewer paragraph control</returns>
        public static Paragraph GetDocumentViewParagraph(IParagraph2 addonParagraph)
        {
            // Same as the IParagraph overload, but with the newer paragraph interface and without
            // the obsolete warning.
            Paragraph viewParagraph = new Paragraph();
            if (addonParagraph.Margin != null)
            {
                IMargin margin = addonParagraph.Margin;
                viewParagraph.Margin = new Thickness(margin.Left, margin.Top, margin.Right, margin.Bottom);
            }
            GetInlines(addonParagraph.Spans, true).ForEach(viewParagraph.Inlines.Add);

            return viewParagraph;
        }

        /// <summary>
        /// Gets the visual component for a table
        /// </summary>
        [Obsolete]
        public static Table GetTable(ITable tableDefinition, IAccessible docViewer, Style tableStyle, Style evenRowStyle, Style evenRowLastColStyle, Style oddRowStyle, Style oddRowLastColStyle)
        {
            // A null or empty SubTables collection falls back to the plain rows overload. Count
            // enumerates the sequence once just for this test.
            if (tableDefinition.SubTables == null || tableDefinition.SubTables.Count() == 0)
            {
                return GetTable(tableDefinition.Rows, docViewer, tableStyle, evenRowStyle, evenRowLastColStyle, oddRowStyle, oddRowLastColStyle);
            }
            else
            {
#pragma warning disable 612
                // The outer table has a single column. Each label, the rule line and each
                // sub-table take one full-width row.
                Table table = new Table()
                {
                    Style = tableStyle
                };
                Thickness labelPadding = new Thickness(0, 2, 0, 2);
                // create a 'mega' table - a table inside a table
                table.RowGroups.Add(new TableRowGroup());
                table.Columns.Add(new TableColumn());
                // An empty or null label skips both the uppercase 16-point title row and the rule
                // line beneath it.
                if (!string.IsNullOrEmpty(tableDefinition.Label))
                {
                    TableRow tr = new TableRow();
                    table.RowGroups[0].Rows.Add(tr);
                    tr.Cells.Add(
                        // add label for entire mega-table at beginning of table
                        new TableCell(
                            new Paragraph(
                                new Bold(
                                    new Run(tableDefinition.Label.ToUpper()) { FontSize = 16 })))
                        { Padding = labelPadding }
                    );
                    tr = new TableRow();
                    table.RowGroups[0].Rows.Add(tr);
                    // A Border with only a 1-pixel bottom edge, using the theme's ForegroundNormal
                    // brush, draws the separator line.
                    tr.Cells.Add(
                        // add line under mega label
                        new TableCell(
                            new BlockUIContainer(
                                new Border()
                                {
                                    BorderBrush = UIElementHelper.FindResource("ForegroundNormal") as Brush,
                                    BorderThickness = new Thickness(0, 0, 0, 1),
                                    SnapsToDevicePixels = true
                                }
                            )
                        )
                        { Padding = labelPadding }
                    );
                }
                //add sub-tables
                foreach (ITable subTableDef in tableDefinition.SubTables)
                {
                    // A sub-table without a label gets no heading row, only its content row.
                    if (!string.IsNullOrEmpty(subTableDef.Label))
                    {
                        // add sub-label 
                        TableRow subrow = new TableRow();
                        table.RowGroups[0].Rows.Add(subrow);
                        subrow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run(subTableDef.Label))))
                        {
                            Padding = labelPadding
                        });
                    }
                    // add actual sub-table as well! - it's a recursive world
                    TableRow emptyRow = new TableRow();
                    table.RowGroups[0].Rows.Add(emptyRow);
                    // Calls the rows overload, so only each sub-table's Rows are rendered and its
                    // own SubTables are not visited. All sub-tables share the outer styles.
                    Table subTable = GetTable(subTableDef.Rows, docViewer, tableStyle, evenRowStyle, evenRowLastColStyle, oddRowStyle, oddRowLastColStyle);
                    // The 10-unit bottom margin separates one sub-table from the next.
                    subTable.Margin = new Thickness(0, 0, 0, 10);    // space between sub-tables
                    emptyRow.Cells.Add(new TableCell(subTable));
                }
#pragma warning restore 612
                return table;
            }
        }

        /// <summary>
        /// Gets the visual component for a simple table
        /// </summary>
        [Obsolete]
        public static Table GetTable(IEnumerable<IParagraph[]> rows, IAccessible docViewer, Style tableStyle, Style evenRowStyle, Style evenRowLastColStyle, Style oddRowStyle, Style oddRowLastColStyle)
        {
#pragma warning disable 612
            Table viewTable = new Table()
            {
                Style = tableStyle
            };
            viewTable.RowGroups.Add(new TableRowGroup());
            // The first row alone decides the column count. For example, if the first row holds 3
            // paragraphs, the table gets 3 columns no matter how long later rows are.
            bool newTable = false;
            int rowIndex = 0;

            foreach (IParagraph[] row in rows)
            {
                if (!newTable)
                {
                    for (int j = 0; j < row.Length; j++)
                    {
                        viewTable.Columns.Add(new TableColumn());
                    }

                    newTable = true;
                }

                TableRow tableRow = new TableRow();
                viewTable.RowGroups[0].Rows.Add(tableRow);

                int colIndex = 0;
                foreach (IParagraph paragraph in row)
                {
                    // Each cell holds one converted paragraph. Its span text is also appended to
                    // the viewer's overridden content cell by cell, in row order.
                    TableCell tableCell = new TableCell(GetDocumentViewParagraph(paragraph));
                    AddOverridenContent(paragraph.Spans, docViewer);
                    // Rows alternate between even and odd styles, and the last cell in a row gets
                    // the matching last-column style. For a 3-cell row at index 1, cells 0 and 1
                    // get oddRowStyle and cell 2 gets oddRowLastColStyle.
                    if (rowIndex % 2 == 0)
                    {
                        tableCell.Style = colIndex == (row.Length - 1) ? evenRowLastColStyle : evenRowStyle;
                    }
                    else
                    {
                        tableCell.Style = colIndex == (row.Length - 1) ? oddRowLastColStyle : oddRowStyle;
                    }

                    tableRow.Cells.Add(tableCell);
                    colIndex++;
                }
                rowIndex++;
            }

#pragma warning restore 612
            return viewTable;
        }

        /// <summary>
        /// Gets the visual component for a simple table
        /// </summary>
        [Obsolete]
        public static Table GetTable(IUIElementTable tableDefinition, IAccessible docViewer, Style tableStyle, Style evenRowStyle, Style evenRowLastColStyle, Style oddRowStyle, Style oddRowLastColStyle)
        {
            // Mirrors the ITable overload for UI-element tables, building the same single-column
            // outer layout with title, rule line, sub-labels and nested tables.
            if (tableDefinition.SubTables == null || tableDefinition.SubTables.Count() == 0)
            {
                return GetTable(tableDefinition.Rows, docViewer, tableStyle, evenRowStyle, evenRowLastColStyle, oddRowStyle, oddRowLastColStyle);
            }
            else
            {
                Table table = new Table()
                {
                    Style = tableStyle
                };
                Thickness labelPadding = new Thickness(0, 2, 0, 2);
                // create a 'mega' table - a table inside a table
                table.RowGroups.Add(new TableRowGroup());
                table.Columns.Add(new TableColumn());
                // The title row and rule line appear only when the label is non-empty.
                if (!string.IsNullOrEmpty(tableDefinition.Label))
                {
                    TableRow tr = new TableRow();
                    table.RowGroups[0].Rows.Add(tr);
                    tr.Cells.Add(
                        // add label for entire mega-table at beginning of table
                        new TableCell(new Paragraph(new Bold(new Run(tableDefinition.Label.ToUpper()) { FontSize = 16 }))) { Padding = labelPadding }
                    );
                    tr = new TableRow();
                    table.RowGroups[0].Rows.Add(tr);
                    tr.Cells.Add(
                        // add line under mega label
new TableCell(
new BlockUIContainer(
new Border()
{
BorderBrush = UIElementHelper.FindResource("ForegroundNormal") as Brush,
BorderThickness = new Thickness(0, 0, 0, 1),
SnapsToDevicePixels = true
}
)
)
{
Padding = labelPadding
});
}

                //add sub-tables
                foreach (IUIElementTable subTableDef in tableDefinition.SubTables)
                {
                    // An unlabelled sub-table gets no heading row.
                    if (!string.IsNullOrEmpty(subTableDef.Label))
                    {
                        // add sub-label 
                        TableRow subrow = new TableRow();
                        table.RowGroups[0].Rows.Add(subrow);
                        subrow.Cells.Add(new TableCell(new Paragraph(new Bold(new Run(subTableDef.Label)))) { Padding = labelPadding });
                    }

                    // add actual sub-table as well! - it's a recursive world
                    TableRow emptyRow = new TableRow();
                    table.RowGroups[0].Rows.Add(emptyRow);
                    // Nested tables come from the UI-element rows overload, so deeper SubTables
                    // are not rendered here either.
                    Table subTable = GetTable(subTableDef.Rows, docViewer, tableStyle, evenRowStyle, evenRowLastColStyle, oddRowStyle, oddRowLastColStyle);
                    subTable.Margin = new Thickness(0, 0, 0, 10);    // space between sub-tables
                    emptyRow.Cells.Add(new TableCell(subTable));
                }

                return table;
            }
        }

        /// <summary>
        /// Gets the visual component for a table
        /// </summary>
        public static Table GetTable(IEnumerable<IUIElement[]> rows, IAccessible docViewer, Style tableStyle, Style evenRowStyle, Style evenRowLastColStyle, Style oddRowStyle, Style oddRowLastColStyle)
        {
            // An empty rows sequence yields a table with one empty row group and no columns.
            Table viewTable = new Table()
            {
                Style = tableStyle
            };
            viewTable.RowGroups.Add(new TableRowGroup());


            int rowIndex = 0;

            foreach (IUIElement[] row in rows)
            {
                // Columns are counted from the first row only, in the same way as the
                // paragraph-rows overload.
                if (rowIndex == 0)
                {
                    for (int j = 0; j < row.Length; j++)
                    {
                        viewTable.Columns.Add(new TableColumn());
                    }
                }

                TableRow tableRow = new TableRow();
                viewTable.RowGroups[0].Rows.Add(tableRow);

                int colIndex = 0;
                foreach (IUIElement element in row)
                {
                    // UIElementHelper.GetBlock turns each element into a block. Cells get a fixed
                    // padding of 1 horizontally and 2 vertically. Unlike the paragraph overload,
                    // nothing is appended to the viewer's overridden content here.
                    TableCell tableCell = new TableCell(UIElementHelper.GetBlock(element, docViewer)) { Padding = new Thickness(1, 2, 1, 2) };
                    // Striping follows the same even/odd and last-column rules as the
                    // paragraph-rows overload.
                    if (rowIndex % 2 == 0)
                    {
                        tableCell.Style = colIndex == (row.Length - 1) ? evenRowLastColStyle : evenRowStyle;
                    }
                    else
                    {
                        tableCell.Style = colIndex == (row.Length - 1) ? oddRowLastColStyle : oddRowStyle;
                    }

                    tableRow.Cells.Add(tableCell);
                    colIndex++;
                }
                rowIndex++;
            }

            return viewTable;
        }

        /// <summary>
        /// Gets the visual component for a list
        /// </summary>
        [Obsolete]
        public static List GetList(IEnumerable<IParagraph> items, IAccessible docViewer, bool isNumbered)
        {
#pragma warning disable 612
            List viewList = new List();
            // Numbered lists use decimal markers. Otherwise WPF's default list marker is kept.
            if (isNumbered)
            {
                viewList.MarkerStyle = TextMarkerStyle.Decimal;
            }
            foreach (IParagraph paragraph in items)
            {
                Paragraph p = GetDocumentViewParagraph(paragraph);
                List<TextBlock> textBlocks = new List<TextBlock>();
                bool hasFloatingText = false;
                // Sorts each inline into either a UI container holding a TextBlock (a wrapped
                // hyperlink) or loose text.
                foreach (Inline inline in p.Inlines)
                {
                    InlineUIContainer ic = inline as InlineUIContainer;
                    if (ic != null)
                    {
                        TextBlock tb = ic.Child as TextBlock;
                        if (tb != null)
                            textBlocks.Add(tb);
                    }
                    else hasFloatingText = true;
                }
                // The offset is applied only when every inline sits in a container. A single loose
                // inline leaves all TextBlocks at their natural baseline. The value 14 matches the
                // 14-point size set by CreateFlowDocument and GetInlines.
                if (!hasFloatingText)
                {
                    foreach (TextBlock tb in textBlocks)
                        tb.BaselineOffset = 14;
                }
                viewList.ListItems.Add(new ListItem(p));
                // Adds the item's span text to the viewer after the item is built, so the spoken
                // order follows the list order.
                AddOverridenContent(paragraph.Spans, docViewer);
            }

#pragma warning restore 612
            return viewList;
        }

        /// <summary>
        /// Gets the visual component for a list
        /// </summary>
        /// <returns>List documentation control</returns>
        public static List GetList(IList2 list2, IAccessible docViewer)
        {
            // The list's text alignment comes from the definition's horizontal placement, with
            // Left for unknown values.
            List viewList = new List
            {
                TextAlignment = GetTextAlignment(list2.HorizontalPlacement)
            };
            if (list2.IsNumbered)
            {
                viewList.MarkerStyle = TextMarkerStyle.Decimal;
            }
            foreach (IParagraph2 paragraph in list2.Items)
            {
                // Uses the IParagraph2 overload, so hyperlinks are wrapped in TextBlock containers
                // before the baseline check below.
                Paragraph p = GetDocumentViewParagraph(paragraph);
                List<TextBlock> textBlocks = new List<TextBlock>();
                bool hasFloatingText = false;
                foreach (Inline inline in p.Inlines)
                {
                    InlineUIContainer ic = inline as InlineUIContainer;
                    if (ic != null)
                    {
                        TextBlock tb = ic.Child as TextBlock;
                        if (tb != null)
                            textBlocks.Add(tb);
                    }
                    else hasFloatingText = true;
                }
                if (!hasFloatingText)
                {
                    foreach (TextBlock tb in textBlocks)
                        tb.BaselineOffset = 14;
                }
                viewList.ListItems.Add(new ListItem(p));
                AddOverridenContent(paragraph.Spans, docViewer);
            }

            return viewList;
        }

        /// <summary>
        /// Adds a block to the flow document
        /// </summary>
        /// <param name="block">Source block</param>
        /// <param name="doc">Target document</param>
        [Obsolete]
        public static void AddBlockToFlowDoc(IBlock block, FlowDocument doc, IAccessible docViewer)
        {
            // Each paragraph is added as its own block in definition order, and its text is
            // appended to the viewer right after.
            foreach (IParagraph paragraph in block.Paragraphs)
            {
                doc.Blocks.Add(GetDocumentViewParagraph(paragraph));
                AddOverridenContent(paragraph.Spans, docViewer);
            }
        }

        /// <summary>
        /// A null viewer makes this a no-op. Otherwise each span's text is appended with ". " after
        /// it, so spans "Save" and "Exit" add "Save. Exit. ".
        /// </summary>
        public static void AddOverridenContent(IEnumerable<ISpan> spans, IAccessible docViewer)
        {
            if (docViewer == null)
            {
                return;
            }

            foreach (ISpan span in spans)
            {
                docViewer.OverriddenContent += span.Text + ". ";
            }
        }

        /// <summary>
        /// Any placement other than Left, Right or Center maps to Left.
        /// </summary>
        public static System.Windows.TextAlignment GetTextAlignment(HorizontalPlacement placement)
        {
            switch (placement)
            {
                case HorizontalPlacement.Left:
                    return System.Windows.TextAlignment.Left;
                case HorizontalPlacement.Right:
                    return System.Windows.TextAlignment.Right;
                case HorizontalPlacement.Center:
                    return System.Windows.TextAlignment.Center;
            }
            return System.Windows.TextAlignment.Left;
        }

        /// <summary>
        /// Only Center and Right are mapped explicitly. Everything else becomes Left.
        /// </summary>
        public static HorizontalAlignment GetHorizontalAlignment(HorizontalPlacement placement)
        {
            if (placement == HorizontalPlacement.Center)
                return HorizontalAlignment.Center;
            else if (placement == HorizontalPlacement.Right)
                return HorizontalAlignment.Right;

            return HorizontalAlignment.Left;
        }

        /// <summary>
        /// Gets the inlines for a given addon document viewer control parent
        /// </summary>
        [Obsolete]
        public static List<Inline> GetInlines(IEnumerable<ISpan> spans, bool accessible)
        {
#pragma warning disable 612
            // The returned list preserves span order, with one inline per span.
            List<Inline> sideInlines = new List<Inline>();
#pragma warning restore 612

            foreach (ISpan capturedSpan in spans)
            {
                Span viewSpan = CreateViewSpan(capturedSpan);

                // In accessible mode a hyperlink is placed in a wrapping TextBlock inside an
                // InlineUIContainer, which IsClickableElement accepts as a TextBlock source. The
                // same span object is still sized below, because only a reference was stored.
                if (accessible && viewSpan is AccessibleHyperlink)
                {
                    InlineUIContainer container = new InlineUIContainer();
                    TextBlock block = new TextBlock() { TextWrapping = TextWrapping.Wrap };
                    block.Inlines.Add(viewSpan);
                    container.Child = block;
                    sideInlines.Add(container);
                }
                else
                {
                    sideInlines.Add(viewSpan);
                }

                // Outside the special-cased customer, every span is forced to 14 points first. For
                // that customer, spans inherit their size from the parent element instead.
                if (Core.Instance.Configuration.Customer != "dell")
                {
                    viewSpan.FontSize = 14;
                }

                // Only these four sizes change the value set above. For example, Large becomes 20,
                // Small becomes 10 and ExtraSmall becomes 9, while any other size keeps 14 or the
                // inherited size.
                switch (capturedSpan.FontSize)
                {
                    case FontSize.Large:
                        viewSpan.FontSize = 20; break;
                    case FontSize.ExtraLarge:
                        // For the special-cased customer, ExtraLarge also switches to a bundled
                        // light font face at 24 points. Other customers get 16 points in the
                        // existing family.
                        if (Core.Instance.Configuration.Customer == "dell")
                        {
                            viewSpan.FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Museo For Dell 100");
                            viewSpan.FontSize = 24;
                        }
                        else
                        {
                            viewSpan.FontSize = 16;
                        }
                        break;
                    case FontSize.Small:
                        viewSpan.FontSize = 10; break;
                    case FontSize.ExtraSmall:
                        viewSpan.FontSize = 9; break;
                }
            }

            return sideInlines;
        }

        /// <summary>
        /// The root span decides the span's behaviour and colour. Remaining font styles are nested
        /// inside it, and the text Run sits innermost so every style applies to it.
        /// </summary>
        private static Span CreateViewSpan(ISpan capturedSpan)
        {
            Span viewSpan;
            List<FontStyle> handledStyles = new List<FontStyle>();
            // The hyperlink style takes priority over FontStyle, so a hyperlink span's root is
            // always an AccessibleHyperlink.
            if (capturedSpan.FontStyles.Contains(FontStyle.Hyperlink))
            {
                viewSpan = new AccessibleHyperlink
                {
                    Name = string.IsNullOrEmpty(capturedSpan.Name) ? "ScriptletHyperlink" : capturedSpan.Name,
                    IsEnabled = capturedSpan.IsEnabled
                };
                // The tag stores the span's action. The Click handler then runs that action
                // through ElementTagHelper using the link itself as the key.
                viewSpan.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(capturedSpan.Action), viewSpan);
                (viewSpan as Hyperlink).Click += (e, f) =>
                {
                    ElementTagHelper.ExecuteActionOfTaggedElement(viewSpan);
                };
                handledStyles.Add(FontStyle.Hyperlink);
                // The AddOnLink theme style is applied only if the resource exists. Otherwise the
                // link keeps WPF's default look.
                Style style = UIElementHelper.FindResource("AddOnLink") as Style;
                if (style != null)
                {
                    viewSpan.Style = style;
                }
            }
            else
            {
                // For non-links, the single FontStyle property picks the root span type, and that
                // style is marked handled so it is not nested a second time.
                viewSpan = CreateSpanFromFontStyle(capturedSpan.FontStyle);
                handledStyles.Add(capturedSpan.FontStyle);
            }
            // A colour whose red, green and blue channels are all zero counts as no colour, and
            // the span's foreground is left alone.
            if (capturedSpan.Color.Red != 0 || capturedSpan.Color.Green != 0 || capturedSpan.Color.Blue != 0)
            {
                if (!(viewSpan is AccessibleHyperlink))
                {
                    //We cannot use colored spans in accessible (AccessibleText) Textblocks.
                    Style style = GetStyleForColorSpan(capturedSpan.Color);
                    if (style != null)
                    {
                        viewSpan.Style = style;
                    }
                    else
                    {
                        viewSpan.Foreground = new SolidColorBrush(ColorHelper.GetColor(capturedSpan.Color));
                    }
                }
            }

            // Each extra style nests inside the one before it. For example, with FontStyle Bold
            // and FontStyles [Bold, Italic, Underline], the result is Bold > Italic > Underline >
            // Run.
            Span currentSpan = viewSpan;

            foreach (Span temporarySpan in capturedSpan.FontStyles
                .Cast<FontStyle>()
                .Where(fontStyle => !handledStyles.Contains(fontStyle) && fontStyle != FontStyle.None)
                .Select(fontStyle => CreateSpanFromFontStyle(fontStyle))
                .Where(tempSpan => tempSpan != null)
                )
            {
                currentSpan.Inlines.Add(temporarySpan);
                currentSpan = temporarySpan;
            }

            // The text is added only to the innermost span, so the outer spans carry no text of
            // their own.
            currentSpan.Inlines.Add(new Run(capturedSpan.Text));
            return viewSpan;
        }

        /// <summary>
        /// Builds a new style based on the theme's AddOnColorSpan that only overrides the
        /// foreground brush. It returns null when the theme lacks that resource.
        /// </summary>
        public static Style GetStyleForColorSpan(View.Color color)
        {
            Style fallbackStyle = UIElementHelper.FindResource("AddOnColorSpan") as Style;
            if (fallbackStyle == null)
            {
                return null;
            }
            Style colorStyle = new Style(fallbackStyle.TargetType)
            {
                BasedOn = fallbackStyle,
                Setters =
            {
                new Setter(Span.ForegroundProperty, new SolidColorBrush (ColorHelper.GetColor(color)))
            }
            };
            return colorStyle;
        }

        /// <summary>
        /// Works like GetStyleForColorSpan but is based on the AddOnColorTextBlock theme resource.
        /// </summary>
        public static Style GetStyleForColorTextBlock(View.Color color)
        {
            Style fallbackStyle = UIElementHelper.FindResource("AddOnColorTextBlock") as Style;
            if (fallbackStyle == null)
            {
                return null;
            }
            Style colorStyle = new Style(fallbackStyle.TargetType)
            {
                BasedOn = fallbackStyle,
                Setters =
            {
                new Setter(Span.ForegroundProperty, new SolidColorBrush (ColorHelper.GetColor(color)))
            }
            };
            return colorStyle;
        }

        /// <summary>
        /// Bold uses the configured bold font family when one is set. Italic and Underline map to
        /// WPF's elements, and any other style yields a plain Span.
        /// </summary>
        private static Span CreateSpanFromFontStyle(FontStyle fontStyle)
        {
            switch (fontStyle)
            {
                case FontStyle.Bold:
                    if (BoldFont != null)
                    {
                        return new Span() { FontFamily = BoldFont };
                    }
                    else
                    {
                        return new Bold();
                    }
                case FontStyle.Italic:
                    return new Italic();
                case FontStyle.Underline:
                    return new Underline();
                default:
                    return new Span();

            }
        }

        /// <summary>
        /// Passes accessible false, so hyperlinks are added straight into the AccessibleTextBlock's
        /// inlines instead of being wrapped in nested TextBlocks.
        /// </summary>
        public static AccessibleTextBlock GetTextBlock(IParagraph paragraph)
        {
            AccessibleTextBlock textBlock = new AccessibleTextBlock { TextWrapping = TextWrapping.Wrap };
            GetInlines(paragraph.Spans, false).ForEach(textBlock.Inlines.Add);
            return textBlock;
        }

        /// <summary>
        /// Passes accessible true, so each hyperlink sits in its own wrapping TextBlock inside this
        /// block.
        /// </summary>
        public static AccessibleTextBlock GetTextBlock(IParagraph2 paragraph)
        {
            AccessibleTextBlock textBlock = new AccessibleTextBlock { TextWrapping = TextWrapping.Wrap };
            GetInlines(paragraph.Spans, true).ForEach(textBlock.Inlines.Add);
            return textBlock;
        }

        /// <summary>
        /// Only Center and Bottom are mapped explicitly. Any other placement becomes Top.
        /// </summary>
        public static VerticalAlignment GetVerticalAlignment(VerticalPlacement placement)
        {
            if (placement == VerticalPlacement.Center)
            {
                return VerticalAlignment.Center;
            }
            else if (placement == VerticalPlacement.Bottom)
            {
                return VerticalAlignment.Bottom;
            }

            return VerticalAlignment.Top;
        }
    }
}
