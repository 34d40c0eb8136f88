/*
 * Stand-in for the native diagnostics engine's categorizer (DllImport "asapicsharp", zalnono.Categorizer and its
 * ICategoryHandler directors): a page such as "sysinfo" is read from <home>/<page>.categorizer, a tab-indented tree
 *   category <key> <title> <icon> <description>
 *       device <DeviceCapability>                one device node per enumerated device of that capability,
 *                                                each with a property node per property of the device
 *       tool <key> <title> <command> <arguments> <description>
 * and Categorizer.iterate walks it depth first, telling the handler's overridden callbacks (enter and exit of
 * categories, devices and properties; tools). A callback that answers false skips the node's children. Every
 * property counts as a summary property. Devices and properties come from the device host in engine.cpp.
 */
#include "../CommonCSharp/meldanix_string.h"
#include <algorithm>
#include <fstream>
#include <string>
#include <vector>

#define API extern "C"
typedef int BOOL;
typedef std::vector<void *> PtrVector;

/* the device host of engine.cpp, through its entry points */
API void *CSharp_DeviceCapability_getConstantByString__SWIG_1(const char *);
API PtrVector *CSharp_getDevices__SWIG_0(void *cap);
API PtrVector *CSharp_Device_getProperties__SWIG_1(void *device);
API MeldanixString *CSharp_Device_name(void *device);
API MeldanixString *CSharp_homeDir();
API void *CSharp_DataType_STRING();

enum NodeType { CATEGORY_NODE, DEVICE_NODE, TOOL_NODE, UIELEMENT_NODE, PROPERTY_NODE, ALERT_NODE };
struct CatNode {
    NodeType type;
    std::string key, title, icon, description, command, arguments;  // a device template keeps its capability in key
    void *device = 0, *property = 0;
    std::vector<CatNode *> children;
};
struct Categorizer {
    CatNode root{CATEGORY_NODE};
};
typedef BOOL (*NodeCb)(void *);
struct ICategoryHandler {
    NodeCb cb[9] = {};
};

static MeldanixString *S(const std::string &s) { return ms_new(ms_from_utf8(s)); }
static std::string field(const std::vector<std::string> &f, size_t i) { return i < f.size() ? f[i] : ""; }

static void read_page(Categorizer *c, const std::string &page)
{
    MeldanixString *home = CSharp_homeDir();
    std::string dir = ms_to_utf8(home->text);
    delete home;
    std::ifstream in((dir.empty() ? std::string(".") : dir) + "/" + page + ".categorizer");
    std::vector<CatNode *> parents{&c->root};
    std::string line;
    while (std::getline(in, line)) {
        size_t depth = line.find_first_not_of('\t');
        if (depth == std::string::npos || line[depth] == '#')
            continue;
        std::vector<std::string> f;
        for (size_t start = depth, tab; start <= line.size(); start = tab + 1) {
            tab = line.find('\t', start);
            if (tab == std::string::npos)
                tab = line.size();
            f.push_back(line.substr(start, tab - start));
        }
        CatNode *n = new CatNode{CATEGORY_NODE};
        if (f[0] == "device")
            n->type = DEVICE_NODE, n->key = field(f, 1);
        else if (f[0] == "tool")
            n->type = TOOL_NODE, n->key = field(f, 1), n->title = field(f, 2), n->command = field(f, 3),
            n->arguments = field(f, 4), n->description = field(f, 5);
        else
            n->key = field(f, 1), n->title = field(f, 2), n->icon = field(f, 3), n->description = field(f, 4);
        parents.resize(std::min(depth + 1, parents.size()));
        parents.back()->children.push_back(n);
        parents.push_back(n);
    }
}

static bool call(ICategoryHandler *h, int i, CatNode *n) { return !h || !h->cb[i] || h->cb[i](n); }

static void walk(ICategoryHandler *h, CatNode *n)
{
    switch (n->type) {
    case CATEGORY_NODE:
        if (!call(h, 0, n))
            return;
        for (CatNode *child : n->children)
            walk(h, child);
        call(h, 1, n);
        break;
    case DEVICE_NODE: {
        PtrVector *found = CSharp_getDevices__SWIG_0(CSharp_DeviceCapability_getConstantByString__SWIG_1(n->key.c_str()));
        for (void *device : *found) {
            CatNode node{DEVICE_NODE};
            node.device = device;
            if (call(h, 2, &node)) {
                PtrVector *properties = CSharp_Device_getProperties__SWIG_1(device);
                for (void *property : *properties) {
                    CatNode p{PROPERTY_NODE};
                    p.property = property;
                    call(h, 4, &p);
                    call(h, 5, &p);
                }
                delete properties;
                call(h, 3, &node);
            }
        }
        delete found;
        break;
    }
    case TOOL_NODE:
        call(h, 6, n);
        break;
    default:
        break;
    }
}

API Categorizer *CSharp_new_Categorizer__SWIG_1(const char *page)
{
    Categorizer *c = new Categorizer;
    read_page(c, page ? page : "");
    return c;
}
API void CSharp_delete_Categorizer(Categorizer *c) { delete c; }  // the page's nodes stay: handlers may hold them
API void CSharp_Categorizer_iterate(Categorizer *c, ICategoryHandler *h)
{
    for (CatNode *n : c->root.children)
        walk(h, n);
}

API ICategoryHandler *CSharp_new_ICategoryHandler__SWIG_0() { return new ICategoryHandler; }
API void CSharp_delete_ICategoryHandler(ICategoryHandler *h) { delete h; }
API void CSharp_ICategoryHandler_director_connect(ICategoryHandler *h, NodeCb c0, NodeCb c1, NodeCb c2, NodeCb c3, NodeCb c4,
                                                  NodeCb c5, NodeCb c6, NodeCb c7, NodeCb c8)
{
    NodeCb all[9] = {c0, c1, c2, c3, c4, c5, c6, c7, c8};
    std::copy(all, all + 9, h->cb);
}

/* nodes: the walk owns them, the managed wrappers only look */
#define NODE_CLASS(c)                                                          \
    API CatNode *CSharp_##c##_SWIGUpcast(CatNode *n) { return n; }            \
    API void CSharp_delete_##c(CatNode *) {}
NODE_CLASS(CategoryNode)
NODE_CLASS(DeviceNode)
NODE_CLASS(PropertyNode)
NODE_CLASS(ToolNode)
API void CSharp_delete_ICategoryNode(CatNode *) {}
API MeldanixString *CSharp_CategoryNode_key(CatNode *n) { return S(n->key); }
API MeldanixString *CSharp_CategoryNode_name(CatNode *n) { return S(n->title); }
API MeldanixString *CSharp_CategoryNode_title(CatNode *n) { return S(n->title); }
API MeldanixString *CSharp_CategoryNode_icon(CatNode *n) { return S(n->icon); }
API MeldanixString *CSharp_CategoryNode_description(CatNode *n) { return S(n->description); }
API void *CSharp_DeviceNode_device(CatNode *n) { return n->device; }
API MeldanixString *CSharp_DeviceNode_name(CatNode *n) { return CSharp_Device_name(n->device); }
API BOOL CSharp_DeviceNode_showHeader(CatNode *) { return 1; }
API void *CSharp_PropertyNode_property(CatNode *n) { return n->property; }
API MeldanixString *CSharp_PropertyNode_name(CatNode *) { return S(""); }  // the property's own name is shown
API MeldanixString *CSharp_ToolNode_key(CatNode *n) { return S(n->key); }
API MeldanixString *CSharp_ToolNode_title(CatNode *n) { return S(n->title); }
API MeldanixString *CSharp_ToolNode_description(CatNode *n) { return S(n->description); }
API MeldanixString *CSharp_ToolNode_execCommand(CatNode *n) { return S(n->command); }
API MeldanixString *CSharp_ToolNode_execArguments(CatNode *n) { return S(n->arguments); }

/* property categories: each property of the device host is a summary property; values are strings */
struct PropertyCategory {
    std::string name;
};
API PropertyCategory *CSharp_DeviceProperty_category(void *) { return new PropertyCategory{"Summary"}; }
API PropertyCategory *CSharp_PropertyCategory_Summary() { return new PropertyCategory{"Summary"}; }
API BOOL CSharp_PropertyCategory_isCapable(PropertyCategory *c, PropertyCategory *type) { return type && c->name == type->name; }
API void CSharp_delete_PropertyCategory(PropertyCategory *c) { delete c; }
API void *CSharp_Value_getType(void *) { return CSharp_DataType_STRING(); }

/* The tree as a page walks it itself, from Categorizer.root: a node's children (a device line standing for the
   enumerated devices of its capability, as in the walk), and a node handed to the handler callback of its kind. */
#include <map>
static std::map<CatNode *, std::vector<CatNode *>> counted;  // each node's children as last counted
API CatNode *CSharp_Categorizer_root(Categorizer *c) { return &c->root; }
API uint32_t CSharp_ICategoryNode_childrenCount(CatNode *n)
{
    std::vector<CatNode *> &children = counted[n];
    children.clear();
    for (CatNode *child : n->children) {
        if (child->type != DEVICE_NODE) {
            children.push_back(child);
            continue;
        }
        PtrVector *found = CSharp_getDevices__SWIG_0(CSharp_DeviceCapability_getConstantByString__SWIG_1(child->key.c_str()));
        for (void *device : *found) {
            CatNode *node = new CatNode{DEVICE_NODE};  // kept: the managed wrappers only look
            node->device = device;
            children.push_back(node);
        }
        delete found;
    }
    return (uint32_t)children.size();
}
API CatNode *CSharp_ICategoryNode_childAt(CatNode *n, uint32_t i)
{
    std::vector<CatNode *> &children = counted[n];
    return i < children.size() ? children[i] : 0;
}
API BOOL CSharp_ICategoryNode_dispatchToHandler(CatNode *n, ICategoryHandler *h)
{
    static const int callback[] = {0, 2, 6, 7, 4, 8};  // by NodeType: handleCategory, handleDevice, handleTool, ...
    return call(h, callback[n->type], n);
}
