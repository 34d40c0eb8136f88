/*
 * Checks how SimpleParagraph turns inline markup into Span objects: the text is cut at each tag
 * boundary, each tag adds a style, size or color to the text it encloses, nested tags combine, and
 * a style passed to the constructor replaces the markup's styles.
 */
using System.Linq;
using PelviMex.AddOn.Text;
using PelviMex.Utilities.AddOn.Text;
using Xunit;

namespace PelviMex.Utilities.Tests
{
    public class TextModelTests
    {
        [Fact]
        public void MarkupBecomesStyledSpans()
        {
            var paragraph = new SimpleParagraph("Plain <b>bold</b> and <u>under</u> <color r=\"255\" g=\"0\" b=\"10\">red</color>");
            var spans = paragraph.Spans.Cast<Span>().ToList();

            // Five tag boundaries give six spans, and the spaces between tags stay as spans of
            // their own.
            Assert.Equal(new[] { "Plain ", "bold", " and ", "under", " ", "red" }, spans.Select(s => s.Text));
            Assert.Equal(new[] { FontStyle.Bold }, spans[1].FontStyles.ToArray());
            Assert.Equal(new[] { FontStyle.Underline }, spans[3].FontStyles.ToArray());
            Assert.Equal(new PelviMex.View.Color(255, 0, 10), spans[5].Color);
            Assert.Equal("Plain bold and under red", ParagraphBase.GetText(paragraph));
        }

        [Fact]
        public void NestedTagsStackTheirStyles()
        {
            var spans = new SimpleParagraph("<b><i>both</i></b>").Spans.Cast<Span>().ToList();

            Assert.Single(spans);
            // The inner tag's style comes first in the list.
            Assert.Equal(new[] { FontStyle.Italic, FontStyle.Bold }, spans[0].FontStyles.ToArray());
        }

        [Fact]
        public void SizeTagSetsTheSizeAndAStyleOverridesTheMarkup()
        {
            var sized = new SimpleParagraph("<size value=\"large\">big</size>").Spans.Cast<Span>().Single();
            Assert.Equal(FontSize.Large, sized.FontSize);

            var styled = new SimpleParagraph("<b>x</b>", FontStyle.Italic).Spans.Cast<Span>().Single();
            // The bold from the markup is gone, not added to.
            Assert.Equal(new[] { FontStyle.Italic }, styled.FontStyles.ToArray());
        }
    }
}
