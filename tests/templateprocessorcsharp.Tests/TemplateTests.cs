/*
 * Checks the template processor's tags: {{name}} substitution, {{#x}} and {{^x}} sections driven
 * by booleans, lists and nested dictionaries, dotted names and {{.}} for the current item, and how
 * unbalanced sections are reported. Contexts are built through ContextFactory and passed whole to
 * buildOutput.
 */
using System;
using Meldanix.TemplateProcessor;
using Xunit;

public class TemplateTests
{
    [Fact]
    public void AStringIsPutInPlaceOfItsName()
    {
        var context = ContextFactory.buildDictionary();
        context.insert("name", ContextFactory.buildString("Ada"));
        Assert.Equal("Hello Ada!", templateprocessorcsharp.buildOutput("Hello {{name}}!", context));
        Assert.True(context.containsKey("name"));
        Assert.Equal(1u, context.size());
    }

    [Fact]
    public void ABooleanShowsOrHidesItsSection()
    {
        var context = ContextFactory.buildDictionary();
        context.insert("on", ContextFactory.buildBoolean(true));
        context.insert("off", ContextFactory.buildBoolean(false));
        Assert.Equal("[a][d]", templateprocessorcsharp.buildOutput("{{#on}}[a]{{/on}}{{#off}}[b]{{/off}}{{^on}}[c]{{/on}}{{^off}}[d]{{/off}}", context));
    }

    [Fact]
    public void AListRepeatsItsSectionForEachItemAndNestedDictionariesAreReached()
    {
        var disk = ContextFactory.buildDictionary();
        disk.insert("label", ContextFactory.buildString("C:"));
        var names = ContextFactory.buildIterable();
        names.add(ContextFactory.buildString("x"));
        names.add(ContextFactory.buildString("y"));
        var context = ContextFactory.buildDictionary();
        context.insert("disk", disk);
        context.insert("names", names);
        context.insert("sep", ContextFactory.buildString(","));
        // disk.label gives C:; inside the disk section, label is resolved within disk; names
        // repeats once per item, x then y, each followed by sep, which leaves a trailing comma.
        Assert.Equal("C: C: x,y,", templateprocessorcsharp.buildOutput("{{disk.label}} {{#disk}}{{label}}{{/disk}} {{#names}}{{.}}{{sep}}{{/names}}", context));
        // empty is not in the context, so its inverted section is rendered.
        Assert.Equal("none", templateprocessorcsharp.buildOutput("{{^empty}}none{{/empty}}", context));
    }

    [Fact]
    public void AnUnclosedSectionIsReportedToTheErrorOutputOrThrown()
    {
        var context = ContextFactory.buildDictionary();
        var error = new meldanix.MeldanixStringReference();
        // Given an error reference, the call returns an empty string and writes the message there.
        // Without one, an unmatched closing tag throws ApplicationException.
        Assert.Equal("", templateprocessorcsharp.buildOutput("{{#items}}x", context, error));
        Assert.Contains("'items' is not closed", error.toString());
        Assert.Throws<ApplicationException>(() => templateprocessorcsharp.buildOutput("x{{/items}}", context));
    }
}
