/*
 * Stand-in for the native meldanix template processor behind templateprocessorcsharp (DllImport
 * "templateprocessorcsharp"): a small working replacement that builds the context tree (string,
 * boolean, dictionary and list contexts; every context holds named children) and renders a template
 * against it in a plain mustache-like syntax:
 *   {{name}}               the text of a string context (a boolean gives "true"/"false"), searched
 *                          from the innermost open section outwards; {{a.b}} looks b up inside a;
 *                          {{.}} is the current context; an unknown name gives nothing
 *   {{#name}}...{{/name}}  a section: once if name is true, a non-empty string or a dictionary, once
 *                          per item of a list (the item is then the current context), else not at all
 *   {{^name}}...{{/name}}  the inverse: only if name is missing, false, empty or an empty list
 * An unterminated tag, an unclosed section or a stray closing tag is an error: buildOutput writes
 * it to errorOutput when given one, else raises it as an exception; the output is then empty.
 * Contexts built by ContextFactory belong to the library and live as long as the process.
 */
#include "../CommonCSharp/meldanix_string.h"
#include <map>
#include <memory>
#include <vector>

#define API extern "C"
typedef int BOOL;

SWIG_CALLBACK_GLUE(templateprocessorcsharp)

namespace TemplateProcessor {

struct ContextBase {
    std::map<std::u16string, ContextBase *> children;
    virtual ~ContextBase() {}
};
struct ContextString : ContextBase {
    MeldanixString str;
};
struct ContextBoolean : ContextBase {
    bool value = false;
};
struct ContextDictionary : ContextBase {
};
struct ContextIterable : ContextBase {
    std::vector<ContextBase *> items;
};
struct ContextFactory {
};

typedef std::map<std::u16string, ContextBase *> ContextMap;
typedef std::vector<ContextBase *> ContextVector;

/* Built contexts are kept by the library (see the top of the file). */
static std::vector<std::unique_ptr<ContextBase>> &built()
{
    static std::vector<std::unique_ptr<ContextBase>> contexts;
    return contexts;
}
template <class T> static T *keep(T *c)
{
    built().emplace_back(c);
    return c;
}

/* ---- the template: parsed into a tree first, so that an error leaves no partial output ---- */

struct Node {
    enum Kind { Text, Variable, Section, Inverted } kind;
    std::u16string text; /* the literal text, or the name */
    std::vector<Node> body;
};

struct Parser {
    const std::u16string &in;
    size_t pos = 0;
    std::string error;

    /* Parses up to the closing tag of `section` (or to the end for the whole template). */
    bool parse(std::vector<Node> &out, const std::u16string *section)
    {
        while (pos < in.size()) {
            size_t open = in.find(u"{{", pos);
            if (open != pos)
                out.push_back({Node::Text, in.substr(pos, open == std::u16string::npos ? open : open - pos), {}});
            if (open == std::u16string::npos) {
                pos = in.size();
                break;
            }
            size_t close = in.find(u"}}", open + 2);
            if (close == std::u16string::npos) {
                error = "unterminated tag at offset " + std::to_string(open);
                return false;
            }
            std::u16string tag = trim(in.substr(open + 2, close - open - 2));
            pos = close + 2;
            char16_t sigil = tag.empty() ? 0 : tag[0];
            if (sigil == u'/') {
                std::u16string name = trim(tag.substr(1));
                if (!section || name != *section) {
                    error = "closing tag '" + ms_to_utf8(name) + "' without its opening section";
                    return false;
                }
                return true;
            }
            if (sigil == u'#' || sigil == u'^') {
                Node node = {sigil == u'#' ? Node::Section : Node::Inverted, trim(tag.substr(1)), {}};
                if (!parse(node.body, &node.text))
                    return false;
                out.push_back(node);
            } else {
                out.push_back({Node::Variable, tag, {}});
            }
        }
        if (section) {
            error = "section '" + ms_to_utf8(*section) + "' is not closed";
            return false;
        }
        return true;
    }

    static std::u16string trim(const std::u16string &s)
    {
        size_t b = s.find_first_not_of(u" \t\r\n"), e = s.find_last_not_of(u" \t\r\n");
        return b == std::u16string::npos ? u"" : s.substr(b, e - b + 1);
    }
};

/* ---- rendering ---- */

static ContextBase *lookup(const std::vector<ContextBase *> &stack, const std::u16string &name)
{
    if (name == u".")
        return stack.empty() ? nullptr : stack.back();
    size_t dot = name.find(u'.');
    std::u16string first = name.substr(0, dot);
    ContextBase *found = nullptr;
    for (size_t i = stack.size(); i-- > 0 && !found;) {
        auto it = stack[i]->children.find(first);
        if (it != stack[i]->children.end())
            found = it->second;
    }
    while (found && dot != std::u16string::npos) {
        size_t next = name.find(u'.', dot + 1);
        auto it = found->children.find(name.substr(dot + 1, next == std::u16string::npos ? next : next - dot - 1));
        found = it == found->children.end() ? nullptr : it->second;
        dot = next;
    }
    return found;
}

static bool truthy(ContextBase *c)
{
    if (!c)
        return false;
    if (auto b = dynamic_cast<ContextBoolean *>(c))
        return b->value;
    if (auto s = dynamic_cast<ContextString *>(c))
        return !s->str.text.empty();
    if (auto l = dynamic_cast<ContextIterable *>(c))
        return !l->items.empty();
    return true;
}

static void render(const std::vector<Node> &nodes, std::vector<ContextBase *> &stack, std::u16string &out)
{
    for (const Node &node : nodes) {
        ContextBase *c = node.kind == Node::Text ? nullptr : lookup(stack, node.text);
        switch (node.kind) {
        case Node::Text:
            out += node.text;
            break;
        case Node::Variable:
            if (auto s = dynamic_cast<ContextString *>(c))
                out += s->str.text;
            else if (auto b = dynamic_cast<ContextBoolean *>(c))
                out += b->value ? u"true" : u"false";
            break;
        case Node::Section:
            if (!truthy(c))
                break;
            if (auto l = dynamic_cast<ContextIterable *>(c)) {
                for (ContextBase *item : l->items) {
                    stack.push_back(item);
                    render(node.body, stack, out);
                    stack.pop_back();
                }
            } else {
                stack.push_back(c);
                render(node.body, stack, out);
                stack.pop_back();
            }
            break;
        case Node::Inverted:
            if (!truthy(c))
                render(node.body, stack, out);
            break;
        }
    }
}

static MeldanixString *buildOutput(const uint16_t *input, ContextBase *context, MeldanixString *errorOutput)
{
    std::u16string in = ms_from_wide(input);
    Parser parser = {in};
    std::vector<Node> nodes;
    if (!parser.parse(nodes, nullptr)) {
        std::string message = "template error: " + parser.error;
        if (errorOutput)
            errorOutput->text = ms_from_utf8(message);
        else
            swig_throw_application(message);
        return ms_new(u"");
    }
    std::vector<ContextBase *> stack;
    if (context)
        stack.push_back(context);
    std::u16string out;
    render(nodes, stack, out);
    return ms_new(out);
}

} // namespace TemplateProcessor

using namespace TemplateProcessor;

API void CSharp_delete_ContextBase(ContextBase *c) { delete c; }
API ContextBase *CSharp_new_ContextBase() { return new ContextBase(); }
API ContextBase *CSharp_ContextBase_find(ContextBase *self, const uint16_t *key)
{
    auto it = self->children.find(ms_from_wide(key));
    return it == self->children.end() ? nullptr : it->second;
}
/* Sets key to c, replacing an earlier entry, and returns c. */
API ContextBase *CSharp_ContextBase_insert(ContextBase *self, const uint16_t *key, ContextBase *c)
{
    self->children[ms_from_wide(key)] = c;
    return c;
}
API BOOL CSharp_ContextBase_containsKey(ContextBase *self, const uint16_t *key)
{
    return self->children.count(ms_from_wide(key)) != 0;
}

API ContextBase *CSharp_ContextString_SWIGUpcast(ContextString *c) { return c; }
API void CSharp_delete_ContextString(ContextString *c) { delete c; }
API ContextString *CSharp_new_ContextString(const uint16_t *s)
{
    ContextString *c = new ContextString();
    c->str.text = ms_from_wide(s);
    return c;
}
API void CSharp_ContextString_str_set(ContextString *c, MeldanixString *value) { c->str.text = value ? value->text : u""; }
API MeldanixString *CSharp_ContextString_str_get(ContextString *c) { return &c->str; }

API ContextBase *CSharp_ContextBoolean_SWIGUpcast(ContextBoolean *c) { return c; }
API void CSharp_delete_ContextBoolean(ContextBoolean *c) { delete c; }
API ContextBoolean *CSharp_new_ContextBoolean(BOOL value)
{
    ContextBoolean *c = new ContextBoolean();
    c->value = value != 0;
    return c;
}
API void CSharp_ContextBoolean_value_set(ContextBoolean *c, BOOL value) { c->value = value != 0; }
API BOOL CSharp_ContextBoolean_value_get(ContextBoolean *c) { return c->value; }

API ContextBase *CSharp_ContextDictionary_SWIGUpcast(ContextDictionary *c) { return c; }
API void CSharp_delete_ContextDictionary(ContextDictionary *c) { delete c; }
API ContextDictionary *CSharp_new_ContextDictionary() { return new ContextDictionary(); }
API uint32_t CSharp_ContextDictionary_size(ContextDictionary *c) { return (uint32_t)c->children.size(); }
API ContextDictionary *CSharp_ContextDictionary_getDictionary(ContextBase *c) { return dynamic_cast<ContextDictionary *>(c); }

API ContextBase *CSharp_ContextIterable_SWIGUpcast(ContextIterable *c) { return c; }
API void CSharp_delete_ContextIterable(ContextIterable *c) { delete c; }
API ContextIterable *CSharp_new_ContextIterable() { return new ContextIterable(); }
API uint32_t CSharp_ContextIterable_size(ContextIterable *c) { return (uint32_t)c->items.size(); }
API void CSharp_ContextIterable_add(ContextIterable *self, ContextBase *c) { self->items.push_back(c); }
API ContextIterable *CSharp_ContextIterable_getIterable(ContextBase *c) { return dynamic_cast<ContextIterable *>(c); }

API void CSharp_delete_ContextFactory(ContextFactory *f) { delete f; }
API ContextFactory *CSharp_new_ContextFactory() { return new ContextFactory(); }
API ContextString *CSharp_ContextFactory_buildString(const uint16_t *s) { return keep(CSharp_new_ContextString(s)); }
API ContextBoolean *CSharp_ContextFactory_buildBoolean__SWIG_0(BOOL b) { return keep(CSharp_new_ContextBoolean(b)); }
/* A chained map becomes the children of the built context, a chained vector the items of the list. */
API ContextBoolean *CSharp_ContextFactory_buildBoolean__SWIG_1(BOOL b, ContextMap *chained)
{
    ContextBoolean *c = keep(CSharp_new_ContextBoolean(b));
    if (chained)
        c->children = *chained;
    return c;
}
API ContextDictionary *CSharp_ContextFactory_buildDictionary__SWIG_0() { return keep(new ContextDictionary()); }
API ContextDictionary *CSharp_ContextFactory_buildDictionary__SWIG_1(ContextMap *chained)
{
    ContextDictionary *c = keep(new ContextDictionary());
    if (chained)
        c->children = *chained;
    return c;
}
API ContextIterable *CSharp_ContextFactory_buildIterable__SWIG_0() { return keep(new ContextIterable()); }
API ContextIterable *CSharp_ContextFactory_buildIterable__SWIG_1(ContextVector *chained)
{
    ContextIterable *c = keep(new ContextIterable());
    if (chained)
        c->items = *chained;
    return c;
}

API MeldanixString *CSharp_buildOutput__SWIG_0(const uint16_t *input, ContextBase *context)
{
    return buildOutput(input, context, nullptr);
}
API MeldanixString *CSharp_buildOutput__SWIG_1(const uint16_t *input, ContextBase *context, MeldanixString *errorOutput)
{
    return buildOutput(input, context, errorOutput);
}
