/*
 * Stand-in for the native meldanix "common" library behind CommonCSharp (DllImport "CommonCSharp"),
 * the entry points its wrappers call:
 * - MeldanixStringHelper / MeldanixStringReference: real native UTF-16 strings (meldanix_string.h).
 * - Language, LanguageList and MELDANIXLocale: built from the values given; the default language
 *   is the host's (LANGUAGE, LC_ALL, LC_MESSAGES, LANG) unless set by setUserDefaultLang.
 * - OperatingSystem and its parts: the constants of the managed enums; the current operating system
 *   is identified from uname and /etc/os-release.
 * - WindowsSystem: a plain stand-in of the Windows host (folders from WINDIR / ProgramFiles /
 *   USERPROFILE or their defaults, no registry, no help pane, not WOW64, not in safe mode).
 * DateTime, DateInterval, Resource, ScopedResource and CommonCSharp.operatorEquals are not stood in:
 * nothing in the program calls them.
 */
#include "meldanix_string.h"
#include <algorithm>
#include <fstream>
#include <vector>
#include <sys/stat.h>
#include <sys/utsname.h>

#define API extern "C"
typedef int BOOL;

SWIG_CALLBACK_GLUE(CommonCSharp)

/* ---- strings ---- */

API void CSharp_delete_MeldanixStringHelper(MeldanixString *s) { delete s; }
API MeldanixString *CSharp_new_MeldanixStringHelper() { return ms_new(u""); }
API uint32_t CSharp_MeldanixStringHelper_size(MeldanixString *s) { return (uint32_t)s->text.size(); }
API uint16_t CSharp_MeldanixStringHelper_charAt(MeldanixString *s, uint32_t index)
{
    if (index >= s->text.size()) {
        swig_throw_application("MeldanixStringHelper::charAt: index out of range");
        return 0;
    }
    return s->text[index];
}
API void CSharp_delete_MeldanixStringReference(MeldanixString *s) { delete s; }
API MeldanixString *CSharp_new_MeldanixStringReference__SWIG_0() { return ms_new(u""); }
API MeldanixString *CSharp_new_MeldanixStringReference__SWIG_1(MeldanixString *original)
{
    return ms_new(original ? original->text : u"");
}
API void CSharp_MeldanixStringReference_setString(MeldanixString *s, const uint16_t *value) { s->text = ms_from_wide(value); }
API MeldanixString *CSharp_MeldanixStringReference_toString(MeldanixString *s) { return ms_new(s->text); }

/* ---- constant classes: Language and the operating-system parts, numbered as the managed enums ---- */

#define LANGUAGES(X) X(en) X(ar) X(cs) X(da) X(de) X(el) X(es) X(fr) X(he) X(hu) X(it) X(ja) X(ko) \
    X(nl) X(pl) X(pt) X(ru) X(sl) X(sv) X(tr) X(zh_cn) X(zh_tw) X(nil) X(zh) X(nb) X(fi) X(pt_pt)
#define PLATFORMS(X) X(ALL_PLATFORMS) X(WINDOWS) X(LINUX) X(OTHER_PLATFORM)
#define ARCHITECTURES(X) X(ALL_ARCHITECTURES) X(X86_32) X(X86_64) X(ARM) X(AARCH64) X(PPC) X(PPC64) \
    X(OTHER_ARCHITECTURE)
#define MAJORS(X) X(ALL_MAJORS) X(WIN_2000) X(WIN_XP) X(WIN_SERVER_2003) X(WIN_SERVER_2003_R2) \
    X(WIN_SERVER_2008) X(WIN_VISTA) X(WIN_OTHER_MAJOR) X(LIN_2_4) X(LIN_2_6) X(LIN_3) X(LIN_4) \
    X(LIN_OTHER_KERNEL) X(WIN_7) X(WIN_SERVER_2008_R2) X(WIN_8) X(WIN_SERVER_2012) X(WIN_8_1) \
    X(WIN_SERVER_2012_R2) X(WIN_10) X(WIN_SERVER_2016)
#define DISTRIBUTIONS(X) X(ALL_DISTRIBUTIONS) X(WIN_STANDARD) X(WIN_MEDIACENTER) X(WIN_PE) X(WIN_TABLETPC) \
    X(WIN_HOME) X(WIN_HOME_BASIC) X(WIN_STARTER) X(WIN_HOME_BASIC_N) X(WIN_BUSINESS_N) X(WIN_HOME_PREMIUM) \
    X(WIN_PROFESSIONAL) X(WIN_PROFESSIONAL_64) X(WIN_DATACENTER) X(WIN_ENTERPRISE) X(WIN_WEB) \
    X(WIN_WEB_SERVER) X(WIN_ADVANCED_SERVER) X(WIN_DATACENTER_SERVER) X(WIN_SERVER) X(WIN_SERVER_STANDARD) \
    X(WIN_SERVER_ENTERPRISE) X(WIN_SERVER_DATACENTER) X(WIN_SERVER_CLUSTER) X(WIN_SERVER_HOME) \
    X(WIN_SERVER_SMALL_BUSINESS) X(WIN_STORAGE_SERVER_EXPRESS) X(WIN_STORAGE_SERVER_STANDARD) \
    X(WIN_STORAGE_SERVER_WORKGROUP) X(WIN_STORAGE_SERVER_ENTERPRISE) X(WIN_ULTIMATE) X(WIN_BUSINESS) \
    X(WIN_SMALL_BUSINESS_SERVER) X(WIN_SMALL_BUSINESS_SERVER_PREMIUM) X(WIN_STARTER_N) X(WIN_PROFESSIONAL_N) \
    X(WIN_STARTER_E) X(WIN_HOME_BASIC_E) X(WIN_HOME_PREMIUM_E) X(WIN_PROFESSIONAL_E) X(WIN_ENTERPRISE_E) \
    X(WIN_ULTIMATE_E) X(WIN_EMBEDDED) X(WIN_OTHER_EDITION) X(LIN_REDHAT) X(LIN_SUSE) X(LIN_OTHER_DIST) \
    X(WIN_ULTIMATE_N) X(ANDROID) X(WIN_PRO_MEDIACENTER) X(WIN_SERVER_FOUNDATION) X(WIN_SERVER_ESSENTIALS) \
    X(WIN_CORE) X(WIN_CORE_N) X(WIN_CORE_COUNTRYSPECIFIC) X(WIN_CORE_SINGLELANGUAGE) X(WIN_MOBILE_CORE) \
    X(WIN_MOBILE_ENTERPRISE) X(WIN_EDUCATION) X(WIN_EDUCATION_N) X(WIN_ENTERPRISE_EVALUATION) \
    X(WIN_ENTERPRISE_S) X(WIN_ENTERPRISE_S_N) X(WIN_ENTERPRISE_S_EVALUATION) X(WIN_ENTERPRISE_S_N_EVALUATION) \
    X(WIN_ENTERPRISE_N) X(WIN_ENTERPRISE_N_EVALUATION)

#define NAME(n) #n,
#define L_ENUM(n) L_##n,
#define P_ENUM(n) P_##n,
#define A_ENUM(n) A_##n,
#define M_ENUM(n) M_##n,
#define D_ENUM(n) D_##n,
enum { LANGUAGES(L_ENUM) L_MAX };
enum { PLATFORMS(P_ENUM) P_MAX };
enum { ARCHITECTURES(A_ENUM) A_MAX };
enum { MAJORS(M_ENUM) M_MAX };
enum { DISTRIBUTIONS(D_ENUM) D_MAX };

struct ConstantTable {
    const char *const *names;
    int count;
    bool language; /* languages print as "zh-cn", the other constants by their name */
};
static const char *const languageNames[] = {LANGUAGES(NAME)};
static const char *const platformNames[] = {PLATFORMS(NAME)};
static const char *const architectureNames[] = {ARCHITECTURES(NAME)};
static const char *const majorNames[] = {MAJORS(NAME)};
static const char *const distributionNames[] = {DISTRIBUTIONS(NAME)};
static const ConstantTable languages = {languageNames, L_MAX, true};
static const ConstantTable platforms = {platformNames, P_MAX, false};
static const ConstantTable architectures = {architectureNames, A_MAX, false};
static const ConstantTable majors = {majorNames, M_MAX, false};
static const ConstantTable distributions = {distributionNames, D_MAX, false};

struct Constant {
    const ConstantTable *table;
    int value; /* table->count is UNDEFINED */
};

static std::string constantName(const Constant *c)
{
    return c->value >= 0 && c->value < c->table->count ? c->table->names[c->value] : "UNDEFINED";
}
static std::string constantText(const Constant *c)
{
    std::string s = constantName(c);
    if (c->table->language)
        std::replace(s.begin(), s.end(), '_', '-');
    return s;
}
static bool sameText(std::string a, std::string b, bool caseMatters)
{
    if (!caseMatters) {
        std::transform(a.begin(), a.end(), a.begin(), ::tolower);
        std::transform(b.begin(), b.end(), b.begin(), ::tolower);
    }
    return a == b;
}
static int constantByString(const ConstantTable &t, const std::string &text, bool caseMatters)
{
    for (int i = 0; i < t.count; ++i) {
        Constant c = {&t, i};
        if (sameText(text, constantName(&c), caseMatters) || sameText(text, constantText(&c), caseMatters))
            return i;
    }
    return t.count;
}
static int platformOf(const std::string &name)
{
    if (name.compare(0, 4, "WIN_") == 0)
        return P_WINDOWS;
    if (name.compare(0, 4, "LIN_") == 0 || name == "ANDROID")
        return P_LINUX;
    return name.compare(0, 4, "ALL_") == 0 ? P_ALL_PLATFORMS : P_OTHER_PLATFORM;
}

#define CONSTANT_CLASS(cls, table)                                                                              \
    API void CSharp_delete_##cls(Constant *c) { delete c; }                                                    \
    API int CSharp_##cls##_enumValue(Constant *c) { return c->value; }                                         \
    API BOOL CSharp_##cls##_operatorEquals(Constant *a, Constant *b) { return b && a->value == b->value; }     \
    API BOOL CSharp_##cls##_operatorNotEquals(Constant *a, Constant *b) { return !b || a->value != b->value; } \
    API uint32_t CSharp_##cls##_constantCount() { return table.count; }                                        \
    API Constant *CSharp_##cls##_getConstantByIndex(uint32_t i)                                                \
    {                                                                                                          \
        return new Constant{&table, i < (uint32_t)table.count ? (int)i : table.count};                         \
    }                                                                                                          \
    API MeldanixString *CSharp_##cls##_toString(Constant *c) { return ms_new(ms_from_utf8(constantText(c))); } \
    API MeldanixString *CSharp_##cls##_stringValue(Constant *c) { return ms_new(ms_from_utf8(constantName(c))); } \
    API Constant *CSharp_##cls##_getConstantByString__SWIG_0(const uint16_t *s, BOOL caseMatters)              \
    {                                                                                                          \
        return new Constant{&table, constantByString(table, ms_to_utf8(ms_from_wide(s)), caseMatters)};        \
    }                                                                                                          \
    API Constant *CSharp_##cls##_getConstantByString__SWIG_1(const uint16_t *s)                                \
    {                                                                                                          \
        return new Constant{&table, constantByString(table, ms_to_utf8(ms_from_wide(s)), false)};              \
    }
#define OS_CONSTANT_CLASS(cls, table)                                                                          \
    CONSTANT_CLASS(cls, table)                                                                                 \
    API Constant *CSharp_new_##cls##__SWIG_0() { return new Constant{&table, table.count}; }                  \
    API Constant *CSharp_new_##cls##__SWIG_1(int value) { return new Constant{&table, value}; }               \
    API int64_t *CSharp_##cls##_value(Constant *c) { return new int64_t(c->value); }

CONSTANT_CLASS(Language, languages)
OS_CONSTANT_CLASS(OperatingSystemPlatform, platforms)
OS_CONSTANT_CLASS(OperatingSystemArchitecture, architectures)
OS_CONSTANT_CLASS(OperatingSystemMajorVersion, majors)
OS_CONSTANT_CLASS(OperatingSystemDistribution, distributions)

#define L_FACTORY(n) API Constant *CSharp_Language_##n() { return new Constant{&languages, L_##n}; }
#define P_FACTORY(n) API Constant *CSharp_OperatingSystemPlatform_##n() { return new Constant{&platforms, P_##n}; }
#define A_FACTORY(n) API Constant *CSharp_OperatingSystemArchitecture_##n() { return new Constant{&architectures, A_##n}; }
#define M_FACTORY(n) API Constant *CSharp_OperatingSystemMajorVersion_##n() { return new Constant{&majors, M_##n}; }
#define D_FACTORY(n) API Constant *CSharp_OperatingSystemDistribution_##n() { return new Constant{&distributions, D_##n}; }
LANGUAGES(L_FACTORY)
PLATFORMS(P_FACTORY)
ARCHITECTURES(A_FACTORY)
MAJORS(M_FACTORY)
DISTRIBUTIONS(D_FACTORY)

API Constant *CSharp_OperatingSystemMajorVersion_platform(Constant *c)
{
    return new Constant{&platforms, platformOf(constantName(c))};
}
API Constant *CSharp_OperatingSystemDistribution_platform(Constant *c)
{
    return new Constant{&platforms, platformOf(constantName(c))};
}
API MeldanixString *CSharp_OperatingSystemArchitecture_display(Constant *c)
{
    static const char *const shown[] = {"all", "x86", "x64", "ARM", "ARM64", "PowerPC", "PowerPC 64", "other"};
    return ms_new(ms_from_utf8(c->value >= 0 && c->value < A_MAX ? shown[c->value] : "UNDEFINED"));
}

/* ---- languages ---- */

static int userDefaultLanguage = -1;

/* The host's language: the first of LANGUAGE, LC_ALL, LC_MESSAGES, LANG that is set, such as
 * "de_DE.UTF-8"; a language with a country of its own (zh_cn, zh_tw, pt_pt) is taken with it. */
static std::string hostLocaleName()
{
    const char *vars[] = {"LANGUAGE", "LC_ALL", "LC_MESSAGES", "LANG"};
    for (const char *v : vars) {
        const char *value = getenv(v);
        if (value && *value) {
            std::string s = value;
            return s.substr(0, s.find_first_of(".@:"));
        }
    }
    return "";
}
static int hostLanguage()
{
    std::string s = hostLocaleName();
    int full = constantByString(languages, s, false);
    if (full < L_MAX)
        return full;
    int lang = constantByString(languages, s.substr(0, s.find('_')), false);
    return lang < L_MAX ? lang : L_en;
}

API Constant *CSharp_new_Language__SWIG_0(int value) { return new Constant{&languages, value}; }
API Constant *CSharp_new_Language__SWIG_1() { return new Constant{&languages, L_MAX}; }
API Constant *CSharp_new_Language__SWIG_2(const uint16_t *s)
{
    return new Constant{&languages, constantByString(languages, ms_to_utf8(ms_from_wide(s)), false)};
}
API uint32_t CSharp_Language_value(Constant *c) { return (uint32_t)c->value; }

enum { USER_DEFAULT = 10, SYSTEM_DEFAULT = 20, UI_USER_DEFAULT = 30, UI_SYSTEM_DEFAULT = 40, UI_USER_PREFERRED = 50 };
API Constant *CSharp_Language_getDefaultLang(int type)
{
    bool user = type == USER_DEFAULT || type == UI_USER_DEFAULT || type == UI_USER_PREFERRED;
    return new Constant{&languages, user && userDefaultLanguage >= 0 ? userDefaultLanguage : hostLanguage()};
}
API void CSharp_Language_setUserDefaultLang(Constant *c) { userDefaultLanguage = c ? c->value : -1; }
API BOOL CSharp_Language_UILanguagesSupported() { return 1; }

typedef std::vector<int> LanguageList;
API LanguageList *CSharp_new_LanguageList() { return new LanguageList(); }
API void CSharp_delete_LanguageList(LanguageList *l) { delete l; }
API uint32_t CSharp_LanguageList_size(LanguageList *l) { return (uint32_t)l->size(); }
API void CSharp_LanguageList_add(LanguageList *l, Constant *c) { l->push_back(c ? c->value : L_MAX); }
API Constant *CSharp_LanguageList_get(LanguageList *l, uint32_t i)
{
    if (i >= l->size()) {
        swig_throw_application("LanguageList::get: index out of range");
        return nullptr;
    }
    return new Constant{&languages, (*l)[i]};
}

/* ---- locale ---- */

struct Locale {
    Constant language;
    std::u16string customer, variant, product, ui, os, subVariant;
};

static Locale *defaultLocale()
{
    static Locale locale = {{&languages, hostLanguage()}, u"", u"", u"", u"", u"", u""};
    return &locale;
}
static Locale *globalLocale()
{
    static Locale locale = *defaultLocale();
    return &locale;
}

static Locale *newLocale(Constant *lang, const uint16_t *const *parts, int n)
{
    Locale *l = new Locale{{&languages, lang ? lang->value : L_MAX}, u"", u"", u"", u"", u"", u""};
    std::u16string *fields[] = {&l->customer, &l->variant, &l->product, &l->ui, &l->os, &l->subVariant};
    for (int i = 0; i < n; ++i)
        *fields[i] = ms_from_wide(parts[i]);
    return l;
}
API void CSharp_delete_MELDANIXLocale(Locale *l) { delete l; }
API Locale *CSharp_new_MELDANIXLocale__SWIG_0() { return new Locale(*defaultLocale()); }
API Locale *CSharp_new_MELDANIXLocale__SWIG_1(Constant *lang, const uint16_t *c, const uint16_t *v, const uint16_t *p,
                                               const uint16_t *u, const uint16_t *o, const uint16_t *s)
{
    const uint16_t *parts[] = {c, v, p, u, o, s};
    return newLocale(lang, parts, 6);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_2(Constant *lang, const uint16_t *c, const uint16_t *v, const uint16_t *p,
                                               const uint16_t *u, const uint16_t *o)
{
    const uint16_t *parts[] = {c, v, p, u, o};
    return newLocale(lang, parts, 5);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_3(Constant *lang, const uint16_t *c, const uint16_t *v, const uint16_t *p,
                                               const uint16_t *u)
{
    const uint16_t *parts[] = {c, v, p, u};
    return newLocale(lang, parts, 4);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_4(Constant *lang, const uint16_t *c, const uint16_t *v, const uint16_t *p)
{
    const uint16_t *parts[] = {c, v, p};
    return newLocale(lang, parts, 3);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_5(Constant *lang, const uint16_t *c, const uint16_t *v)
{
    const uint16_t *parts[] = {c, v};
    return newLocale(lang, parts, 2);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_6(Constant *lang, const uint16_t *c)
{
    return newLocale(lang, &c, 1);
}
API Locale *CSharp_new_MELDANIXLocale__SWIG_7(Constant *lang) { return newLocale(lang, nullptr, 0); }

API BOOL CSharp_MELDANIXLocale_isRTL(Locale *l) { return l->language.value == L_ar || l->language.value == L_he; }
API BOOL CSharp_MELDANIXLocale_isRTLArabic(Locale *l) { return l->language.value == L_ar; }
API Constant *CSharp_MELDANIXLocale_getLanguage(Locale *l) { return &l->language; }
API void CSharp_MELDANIXLocale_setLanguage(Locale *l, Constant *c) { l->language.value = c ? c->value : L_MAX; }
API MeldanixString *CSharp_MELDANIXLocale_getCustomer(Locale *l) { return ms_new(l->customer); }
API void CSharp_MELDANIXLocale_setCustomer(Locale *l, const uint16_t *s) { l->customer = ms_from_wide(s); }
API MeldanixString *CSharp_MELDANIXLocale_getVariant(Locale *l) { return ms_new(l->variant); }
API void CSharp_MELDANIXLocale_setVariant(Locale *l, const uint16_t *s) { l->variant = ms_from_wide(s); }
API Locale *CSharp_MELDANIXLocale_getDefaultLocale() { return defaultLocale(); }
API void CSharp_MELDANIXLocale_setDefaultLocale(Locale *l) { *defaultLocale() = *l; }
API Locale *CSharp_MELDANIXLocale_getGlobalLocale() { return globalLocale(); }
API void CSharp_MELDANIXLocale_setGlobalLocale(Locale *l) { *globalLocale() = *l; }

/* The locale's fields in order, language first, each kept even when empty, joined by the separator
 * ("_" by default); fromCompactString reads the same form back. */
static std::u16string compact(const Locale *l, const std::u16string &sep, bool withLanguage)
{
    std::u16string out = withLanguage ? ms_from_utf8(constantText(&l->language)) + sep : u"";
    const std::u16string *fields[] = {&l->customer, &l->variant, &l->product, &l->ui, &l->os, &l->subVariant};
    for (int i = 0; i < 6; ++i)
        out += (i ? sep : u"") + *fields[i];
    return out;
}
API MeldanixString *CSharp_MELDANIXLocale_toString(Locale *l) { return ms_new(compact(l, u"_", true)); }
API MeldanixString *CSharp_MELDANIXLocale_compactString__SWIG_0(Locale *l, const uint16_t *sep)
{
    return ms_new(compact(l, ms_from_wide(sep), true));
}
API MeldanixString *CSharp_MELDANIXLocale_compactString__SWIG_1(Locale *l) { return ms_new(compact(l, u"_", true)); }
API MeldanixString *CSharp_MELDANIXLocale_compactStringWithoutLanguage__SWIG_0(Locale *l, const uint16_t *sep)
{
    return ms_new(compact(l, ms_from_wide(sep), false));
}
API MeldanixString *CSharp_MELDANIXLocale_compactStringWithoutLanguage__SWIG_1(Locale *l)
{
    return ms_new(compact(l, u"_", false));
}
API void CSharp_MELDANIXLocale_fromCompactString__SWIG_0(Locale *l, const uint16_t *text, const uint16_t *sepText)
{
    std::u16string s = ms_from_wide(text), sep = ms_from_wide(sepText);
    std::vector<std::u16string> parts;
    for (size_t start = 0;;) {
        size_t end = sep.empty() ? std::u16string::npos : s.find(sep, start);
        parts.push_back(s.substr(start, end == std::u16string::npos ? end : end - start));
        if (end == std::u16string::npos)
            break;
        start = end + sep.size();
    }
    l->language.value = constantByString(languages, ms_to_utf8(parts[0]), false);
    std::u16string *fields[] = {&l->customer, &l->variant, &l->product, &l->ui, &l->os, &l->subVariant};
    for (size_t i = 0; i < 6; ++i)
        *fields[i] = i + 1 < parts.size() ? parts[i + 1] : u"";
}
API void CSharp_MELDANIXLocale_fromCompactString__SWIG_1(Locale *l, const uint16_t *text)
{
    const uint16_t sep[] = {'_', 0};
    CSharp_MELDANIXLocale_fromCompactString__SWIG_0(l, text, sep);
}
API BOOL CSharp_MELDANIXLocale_operatorEquals(Locale *a, Locale *b)
{
    return b && compact(a, u"\n", true) == compact(b, u"\n", true);
}
API BOOL CSharp_MELDANIXLocale_operatorNotEquals(Locale *a, Locale *b) { return !CSharp_MELDANIXLocale_operatorEquals(a, b); }

/* The most specific existing file directory/basename[_language][_customer][_variant]...extension:
 * the locale's set fields in order (a nil or undefined language is left out), dropped from the last
 * one until a file exists; an empty string when none does. */
API MeldanixString *CSharp_MELDANIXLocale_getExistingLocaleBasedFile(const uint16_t *dir, const uint16_t *base,
                                                                     const uint16_t *ext, Locale *l)
{
    std::vector<std::u16string> parts;
    if (l && l->language.value < L_MAX && l->language.value != L_nil)
        parts.push_back(ms_from_utf8(constantText(&l->language)));
    if (l)
        for (const std::u16string *f : {&l->customer, &l->variant, &l->product, &l->ui, &l->os, &l->subVariant})
            if (!f->empty())
                parts.push_back(*f);
    std::u16string directory = ms_from_wide(dir);
    if (!directory.empty() && directory.back() != u'/' && directory.back() != u'\\')
        directory += u'/';
    for (size_t n = parts.size() + 1; n-- > 0;) {
        std::u16string path = directory + ms_from_wide(base);
        for (size_t i = 0; i < n; ++i)
            path += u"_" + parts[i];
        path += ms_from_wide(ext);
        struct stat st;
        if (stat(ms_to_utf8(path).c_str(), &st) == 0 && S_ISREG(st.st_mode))
            return ms_new(path);
    }
    return ms_new(u"");
}
/* Region and country: the host locale's territory, such as "DE" in de_DE. */
API MeldanixString *CSharp_MELDANIXLocale_getRegion()
{
    std::string s = hostLocaleName();
    size_t us = s.find('_');
    return ms_new(ms_from_utf8(us == std::string::npos ? "" : s.substr(us + 1)));
}
API MeldanixString *CSharp_MELDANIXLocale_getCountry() { return CSharp_MELDANIXLocale_getRegion(); }

/* ---- operating system ---- */

enum { ALL_VALUES = -1 };
struct MinorVersion {
    int platform;
    int value;
};
struct Revision {
    int value;
};
struct OperatingSystem {
    Constant platform, architecture, major, distribution;
    MinorVersion minor;
    Revision revision;
};

static const char *minorPrefix(int platform) { return platform == P_WINDOWS ? "SP" : platform == P_LINUX ? "." : ""; }

API int CSharp_OperatingSystemMinorVersion_ALL_MINORS_VAL_get() { return ALL_VALUES; }
API MeldanixString *CSharp_OperatingSystemMinorVersion_WINDOWS_MINOR_PREFIX() { return ms_new(ms_from_utf8(minorPrefix(P_WINDOWS))); }
API MeldanixString *CSharp_OperatingSystemMinorVersion_LINUX_MINOR_PREFIX() { return ms_new(ms_from_utf8(minorPrefix(P_LINUX))); }
API MinorVersion *CSharp_OperatingSystemMinorVersion_ALL_MINORS() { return new MinorVersion{P_ALL_PLATFORMS, ALL_VALUES}; }
API MinorVersion *CSharp_new_OperatingSystemMinorVersion__SWIG_0() { return new MinorVersion{P_ALL_PLATFORMS, ALL_VALUES}; }
API MinorVersion *CSharp_new_OperatingSystemMinorVersion__SWIG_1(Constant *platform, int value)
{
    return new MinorVersion{platform ? platform->value : P_OTHER_PLATFORM, value};
}
API void CSharp_delete_OperatingSystemMinorVersion(MinorVersion *m) { delete m; }
API Constant *CSharp_OperatingSystemMinorVersion_platform(MinorVersion *m) { return new Constant{&platforms, m->platform}; }
API int32_t *CSharp_OperatingSystemMinorVersion_value(MinorVersion *m) { return new int32_t(m->value); }
static std::string minorText(const MinorVersion *m)
{
    return m->value == ALL_VALUES ? "ALL_MINORS" : minorPrefix(m->platform) + std::to_string(m->value);
}
API MeldanixString *CSharp_OperatingSystemMinorVersion_toString(MinorVersion *m) { return ms_new(ms_from_utf8(minorText(m))); }
API BOOL CSharp_OperatingSystemMinorVersion_operatorEquals(MinorVersion *a, MinorVersion *b)
{
    return b && a->platform == b->platform && a->value == b->value;
}
API BOOL CSharp_OperatingSystemMinorVersion_operatorNotEquals(MinorVersion *a, MinorVersion *b)
{
    return !CSharp_OperatingSystemMinorVersion_operatorEquals(a, b);
}

API int CSharp_OperatingSystemRevision_ALL_REVISIONS_VAL_get() { return ALL_VALUES; }
API Revision *CSharp_OperatingSystemRevision_ALL_REVISIONS() { return new Revision{ALL_VALUES}; }
API Revision *CSharp_new_OperatingSystemRevision__SWIG_0() { return new Revision{ALL_VALUES}; }
API Revision *CSharp_new_OperatingSystemRevision__SWIG_1(int value) { return new Revision{value}; }
API void CSharp_delete_OperatingSystemRevision(Revision *r) { delete r; }
API int32_t *CSharp_OperatingSystemRevision_value(Revision *r) { return new int32_t(r->value); }
/* One bit a revision, every bit for ALL_REVISIONS, so that sets of revisions can be matched. */
API uint32_t *CSharp_OperatingSystemRevision_bitFieldValue(Revision *r)
{
    return new uint32_t(r->value == ALL_VALUES ? 0xFFFFFFFFu : r->value >= 0 && r->value < 32 ? 1u << r->value : 0u);
}
static std::string revisionText(const Revision *r)
{
    return r->value == ALL_VALUES ? "ALL_REVISIONS" : std::to_string(r->value);
}
API MeldanixString *CSharp_OperatingSystemRevision_toString(Revision *r) { return ms_new(ms_from_utf8(revisionText(r))); }
API BOOL CSharp_OperatingSystemRevision_operatorEquals(Revision *a, Revision *b) { return b && a->value == b->value; }
API BOOL CSharp_OperatingSystemRevision_operatorNotEquals(Revision *a, Revision *b) { return !b || a->value != b->value; }

/* The running system: uname's machine and kernel release, and the distribution's ID in
 * /etc/os-release; the kernel's minor and patch numbers are the minor version and the revision. */
static OperatingSystem currentOperatingSystem()
{
    OperatingSystem os = {{&platforms, P_OTHER_PLATFORM}, {&architectures, A_OTHER_ARCHITECTURE},
                          {&majors, M_WIN_OTHER_MAJOR}, {&distributions, D_WIN_OTHER_EDITION},
                          {P_OTHER_PLATFORM, 0}, {0}};
    struct utsname u;
    if (uname(&u) != 0)
        return os;
    std::string machine = u.machine, sys = u.sysname;
    os.architecture.value = machine == "x86_64" || machine == "amd64" ? A_X86_64
        : (machine.size() == 4 && machine[0] == 'i' && machine.compare(2, 2, "86") == 0) ? A_X86_32
        : machine == "aarch64" || machine == "arm64" ? A_AARCH64
        : machine.compare(0, 3, "arm") == 0 ? A_ARM
        : machine == "ppc64" || machine == "ppc64le" ? A_PPC64
        : machine == "ppc" ? A_PPC : A_OTHER_ARCHITECTURE;
    if (sys != "Linux")
        return os;
    int kmajor = 0, kminor = 0, kpatch = 0;
    sscanf(u.release, "%d.%d.%d", &kmajor, &kminor, &kpatch);
    os.platform.value = P_LINUX;
    os.major.value = kmajor == 2 && kminor == 4 ? M_LIN_2_4 : kmajor == 2 && kminor == 6 ? M_LIN_2_6
        : kmajor == 3 ? M_LIN_3 : kmajor == 4 ? M_LIN_4 : M_LIN_OTHER_KERNEL;
    os.minor = {P_LINUX, kminor};
    os.revision = {kpatch};
    os.distribution.value = D_LIN_OTHER_DIST;
    std::ifstream release("/etc/os-release");
    for (std::string line; std::getline(release, line);) {
        if (line.compare(0, 3, "ID=") != 0)
            continue;
        std::string id = line.substr(3);
        id.erase(std::remove(id.begin(), id.end(), '"'), id.end());
        if (id == "rhel" || id == "centos" || id == "fedora")
            os.distribution.value = D_LIN_REDHAT;
        else if (id.compare(0, 4, "sles") == 0 || id.compare(0, 8, "opensuse") == 0)
            os.distribution.value = D_LIN_SUSE;
    }
    return os;
}

static OperatingSystem *newOperatingSystem(Constant *p, Constant *a, Constant *m, Constant *d, MinorVersion *mi,
                                           int minorValue, Revision *r)
{
    OperatingSystem *os = new OperatingSystem{{&platforms, p ? p->value : P_MAX}, {&architectures, a ? a->value : A_ALL_ARCHITECTURES},
                                              {&majors, m ? m->value : M_MAX}, {&distributions, d ? d->value : D_MAX},
                                              {p ? p->value : P_MAX, minorValue}, {r ? r->value : ALL_VALUES}};
    if (mi)
        os->minor = *mi;
    return os;
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_0()
{
    return newOperatingSystem(nullptr, nullptr, nullptr, nullptr, nullptr, ALL_VALUES, nullptr);
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_1(Constant *p, Constant *a, Constant *m, Constant *d, MinorVersion *mi, Revision *r)
{
    return newOperatingSystem(p, a, m, d, mi, ALL_VALUES, r);
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_2(Constant *p, Constant *a, Constant *m, Constant *d, MinorVersion *mi)
{
    return newOperatingSystem(p, a, m, d, mi, ALL_VALUES, nullptr);
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_3(Constant *p, Constant *a, Constant *m, Constant *d, int32_t *minor)
{
    return newOperatingSystem(p, a, m, d, nullptr, minor ? *minor : ALL_VALUES, nullptr);
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_4(Constant *p, Constant *m, Constant *d, MinorVersion *mi)
{
    return newOperatingSystem(p, nullptr, m, d, mi, ALL_VALUES, nullptr);
}
API OperatingSystem *CSharp_new_OperatingSystem__SWIG_5(Constant *p, Constant *m, Constant *d, int32_t *minor)
{
    return newOperatingSystem(p, nullptr, m, d, nullptr, minor ? *minor : ALL_VALUES, nullptr);
}
API void CSharp_delete_OperatingSystem(OperatingSystem *os) { delete os; }
API OperatingSystem *CSharp_OperatingSystem_getCurrentOperatingSystem() { return new OperatingSystem(currentOperatingSystem()); }
API Constant *CSharp_OperatingSystem_getPlatform(OperatingSystem *os) { return &os->platform; }
API Constant *CSharp_OperatingSystem_getArchitecture(OperatingSystem *os) { return &os->architecture; }
API Constant *CSharp_OperatingSystem_getMajor(OperatingSystem *os) { return &os->major; }
API Constant *CSharp_OperatingSystem_getDistribution(OperatingSystem *os) { return &os->distribution; }
API MinorVersion *CSharp_OperatingSystem_getMinor(OperatingSystem *os) { return &os->minor; }
API Revision *CSharp_OperatingSystem_getRevision(OperatingSystem *os) { return &os->revision; }
API MeldanixString *CSharp_OperatingSystem_toString(OperatingSystem *os)
{
    return ms_new(ms_from_utf8(constantText(&os->platform) + " " + constantText(&os->architecture) + " " +
                               constantText(&os->major) + " " + constantText(&os->distribution) + " " +
                               minorText(&os->minor) + " " + revisionText(&os->revision)));
}
API BOOL CSharp_OperatingSystem_operatorEquals(OperatingSystem *a, OperatingSystem *b)
{
    return b && a->platform.value == b->platform.value && a->architecture.value == b->architecture.value &&
           a->major.value == b->major.value && a->distribution.value == b->distribution.value &&
           CSharp_OperatingSystemMinorVersion_operatorEquals(&a->minor, &b->minor) && a->revision.value == b->revision.value;
}
API BOOL CSharp_OperatingSystem_operatorNotEquals(OperatingSystem *a, OperatingSystem *b) { return !CSharp_OperatingSystem_operatorEquals(a, b); }
API Constant *CSharp_OperatingSystem_getCurrentOperatingSystemPlatform() { return new Constant(currentOperatingSystem().platform); }
API Constant *CSharp_OperatingSystem_getCurrentOperatingSystemArchitecture() { return new Constant(currentOperatingSystem().architecture); }
API Constant *CSharp_OperatingSystem_getCurrentOperatingSystemMajor() { return new Constant(currentOperatingSystem().major); }
API Constant *CSharp_OperatingSystem_getCurrentOperatingSystemDistribution() { return new Constant(currentOperatingSystem().distribution); }
API MinorVersion *CSharp_OperatingSystem_getCurrentOperatingSystemMinor() { return new MinorVersion(currentOperatingSystem().minor); }
API Revision *CSharp_OperatingSystem_getCurrentOperatingSystemRevision() { return new Revision(currentOperatingSystem().revision); }

/* ---- Windows host ---- */

static std::string hostVariable(const char *name, const std::string &fallback)
{
    const char *v = getenv(name);
    return v && *v ? v : fallback;
}
static std::string windowsDirectory() { return hostVariable("WINDIR", "C:\\Windows"); }

API void CSharp_delete_WindowsSystem(void *) {}
API BOOL CSharp_WindowsSystem_isThisWow64Process() { return 0; }
API MeldanixString *CSharp_WindowsSystem_getWindowsDirectory() { return ms_new(ms_from_utf8(windowsDirectory())); }
API MeldanixString *CSharp_WindowsSystem_getWindowsSystemDirectory__SWIG_0(BOOL checkWow64)
{
    bool wow64 = checkWow64 && CSharp_WindowsSystem_isThisWow64Process();
    return ms_new(ms_from_utf8(windowsDirectory() + (wow64 ? "\\SysWOW64" : "\\System32")));
}
API MeldanixString *CSharp_WindowsSystem_getWindowsSystemDirectory__SWIG_1() { return CSharp_WindowsSystem_getWindowsSystemDirectory__SWIG_0(1); }
API MeldanixString *CSharp_WindowsSystem_getUserDesktopDirectory()
{
    return ms_new(ms_from_utf8(hostVariable("USERPROFILE", "C:\\Users\\" + hostVariable("USER", "Default")) + "\\Desktop"));
}
API MeldanixString *CSharp_WindowsSystem_getProgramFilesDirectory()
{
    return ms_new(ms_from_utf8(hostVariable("ProgramFiles", "C:\\Program Files")));
}
API BOOL CSharp_WindowsSystem_getUserPreferredLanguage(MeldanixString *out)
{
    Constant *lang = CSharp_Language_getDefaultLang(UI_USER_PREFERRED);
    out->text = ms_from_utf8(constantText(lang));
    delete lang;
    return 1;
}
API BOOL CSharp_WindowsSystem_getSystemLanguage(MeldanixString *out)
{
    Constant lang = {&languages, hostLanguage()};
    out->text = ms_from_utf8(constantText(&lang));
    return 1;
}
API BOOL CSharp_WindowsSystem_isMUISupported() { return 1; }
API BOOL CSharp_WindowsSystem_launchVistaHelpPane(const uint16_t *) { return 0; }
API BOOL CSharp_WindowsSystem_isOsInSafeMode() { return 0; }
/* No registry here: every value reads as missing. */
API BOOL CSharp_WindowsSystem_getRegistryStringValue(const uint16_t *, const uint16_t *, MeldanixString *) { return 0; }
