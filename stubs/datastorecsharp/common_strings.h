/* Strings that these stand-ins hand to managed code are meldanix string helpers, and string out-parameters are
   meldanix string references: both belong to the common module (CommonCSharp), whose stand-in is
   stubs/CommonCSharp. As the real glue goes through that module's classes, these stand-ins go through its
   exported entry points, found beside this library at run time. */
#ifndef COMMON_STRINGS_H
#define COMMON_STRINGS_H
#include <dlfcn.h>
#include <string>

namespace meldanix_string {
struct Common {
    void *(*newRef)();
    void (*deleteRef)(void *);
    void (*setString)(void *, const char16_t *);
    void *(*toString)(void *);
};

static void anchor() {}

static const Common &common()
{
    static Common c = [] {
        Common r = {};
        Dl_info info;
        void *lib = nullptr;
        if (dladdr((void *)&anchor, &info) && info.dli_fname) {
            std::string path = info.dli_fname;
            path = path.substr(0, path.find_last_of('/') + 1) + "libCommonCSharp.so";
            lib = dlopen(path.c_str(), RTLD_NOW);
        }
        if (!lib) lib = dlopen("libCommonCSharp.so", RTLD_NOW);
        if (lib) {
            r.newRef = (void *(*)())dlsym(lib, "CSharp_new_MeldanixStringReference__SWIG_0");
            r.deleteRef = (void (*)(void *))dlsym(lib, "CSharp_delete_MeldanixStringReference");
            r.setString = (void (*)(void *, const char16_t *))dlsym(lib, "CSharp_MeldanixStringReference_setString");
            r.toString = (void *(*)(void *))dlsym(lib, "CSharp_MeldanixStringReference_toString");
        }
        return r;
    }();
    return c;
}

/* Writes s into a MeldanixStringReference that managed code handed in. */
static inline void setReference(void *ref, const std::u16string &s)
{
    if (ref && common().setString) common().setString(ref, s.c_str());
}

/* A new MeldanixStringHelper holding s, owned by the managed caller. */
static inline void *helper(const std::u16string &s)
{
    const Common &c = common();
    if (!c.newRef || !c.toString) return nullptr;
    void *ref = c.newRef();
    c.setString(ref, s.c_str());
    void *h = c.toString(ref);
    c.deleteRef(ref);
    return h;
}
}
#endif
