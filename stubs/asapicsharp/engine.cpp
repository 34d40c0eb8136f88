/*
 * Stand-in for the native diagnostics engine behind the zalnono wrappers (DllImport "asapicsharp"): a plain
 * engine and device host that lets the project's code run, with the entry points these jobs call:
 * - session: openConnection(homePath) reads the locale (customer, variant, language) from
 *   <home>/engine.settings; the home is the current directory when none is given.
 * - enumeration: enumerateDevices/enumerateTests load the device tree, properties and tests of the device
 *   fixture <home>/devices.fixture and tell the registered EnumerationObservers; devices are looked up by
 *   GUID or capability, with their properties and tests. A forced re-enumeration reads the property values
 *   again and tells the observers of each that changed.
 * - background system information: launchBackgroundSystemInformation reads the fixture on the caller's thread, then
 *   enumerates on a thread of its own (a forced pass) and tells the observers as enumerateDevices does; pauseBackgroundSystemInformation
 *   holds it before it reports, resumeBackgroundSystemInformation lets it go on. Nothing runs until it is launched.
 * - scripts: a Script is read from XML (<script name passes><testset><devicematch guid|capability/>
 *   <testmatch key/></testset></script>); a document that is not well-formed or not a script raises
 *   NotADiagnosticScript through the glue.
 * - running: Script.run runs every test run spec on the caller's thread; the device's result for a test is
 *   the one the fixture gives. ScriptObserver and TestRunObserver callbacks fire from here, results come
 *   back as TestResult, and each run is added to the event history (EventDataStore) with an alert for each
 *   test that did not pass. Each diag-log appender (XmlAppender, added with addDiagLogAppender) collects the
 *   run as <script name result><testrun device test name result/>...</script>. A script can be copied, and aborted
 *   (it starts no further test).
 * - history: the alerts recorded before this run (the system's crashes, with their details as key/values) are
 *   read from <home>/history.fixture when the event history is first listed.
 * - licence: checkAuthentication always refuses (AuthenticationFailed), and the splash screen of an
 *   unlicensed engine is always required.
 */
#include "../CommonCSharp/meldanix_string.h"
#include "constants.h"
#include <ctime>
#include <fstream>
#include <map>
#include <mutex>
#include <sstream>
#include <vector>
#include <algorithm>
#include <atomic>
#include <chrono>
#include <thread>

#define API extern "C"
typedef int BOOL;

SWIG_CALLBACK_GLUE(asapicsharp)

/* The engine's own exceptions, raised in managed code by class name. */
typedef void (*CustomExceptionCallback)(const char *exceptionName, const char *message);
static CustomExceptionCallback custom_exception;
API void SWIGRegisterCustomExceptionCallback_asapicsharp(CustomExceptionCallback cb) { custom_exception = cb; }
static void raise_engine_exception(const char *name, const std::string &message)
{
    if (custom_exception)
        custom_exception(name, message.c_str());
}

static MeldanixString *S(const std::string &s) { return ms_new(ms_from_utf8(s)); }
static std::string str(const char *s) { return s ? s : ""; }

/* ---- constant classes: a class number and the index of the constant, numbered as the managed enums ---- */

#define CLASS_ID(c) K_##c,
enum { CONSTANT_CLASSES(CLASS_ID) K_COUNT };
#undef CLASS_ID
#define NAME(n) #n,
#define NAME_TABLE(c) static const std::vector<std::string> c##_names = {c##_NAMES(NAME)};
CONSTANT_CLASSES(NAME_TABLE)
#define NAME_ENTRY(c) &c##_names,
static const std::vector<std::string> *names_of[] = {CONSTANT_CLASSES(NAME_ENTRY)};

struct Constant {
    int cls;
    int index;
};
static Constant *K(int cls, int index) { return new Constant{cls, index}; }
static int index_of(int cls, const std::string &name, bool caseMatters = true)
{
    const std::vector<std::string> &n = *names_of[cls];
    for (size_t i = 0; i < n.size(); ++i)
        if (caseMatters ? n[i] == name : strcasecmp(n[i].c_str(), name.c_str()) == 0)
            return (int)i;
    return -1;
}
static const std::string &name_of(const Constant *k) { return (*names_of[k->cls])[k->index]; }

#define CONSTANT_MEMBERS(c)                                                                                       \
    API Constant *CSharp_new_##c##__SWIG_0(int value) { return K(K_##c, value); }                                \
    API void CSharp_delete_##c(Constant *k) { delete k; }                                                          \
    API int CSharp_##c##_enumValue(Constant *k) { return k->index; }                                               \
    API BOOL CSharp_##c##_operatorEquals(Constant *a, Constant *b) { return b && a->index == b->index; }          \
    API BOOL CSharp_##c##_operatorNotEquals(Constant *a, Constant *b) { return !b || a->index != b->index; }      \
    API uint32_t CSharp_##c##_constantCount() { return (uint32_t)c##_names.size(); }                              \
    API Constant *CSharp_##c##_getConstantByIndex(uint32_t i) { return i < c##_names.size() ? K(K_##c, i) : 0; }  \
    API MeldanixString *CSharp_##c##_toString(Constant *k) { return S(name_of(k)); }                              \
    API MeldanixString *CSharp_##c##_stringValue(Constant *k) { return S(name_of(k)); }                           \
    API Constant *CSharp_##c##_getConstantByString__SWIG_0(const char *v, BOOL caseMatters)                       \
    {                                                                                                              \
        int i = index_of(K_##c, str(v), caseMatters);                                                              \
        return i < 0 ? 0 : K(K_##c, i);                                                                            \
    }                                                                                                              \
    API Constant *CSharp_##c##_getConstantByString__SWIG_1(const char *v) { return CSharp_##c##_getConstantByString__SWIG_0(v, 1); }
CONSTANT_CLASSES(CONSTANT_MEMBERS)

#define FACTORY(c, n) API Constant *CSharp_##c##_##n() { return K(K_##c, index_of(K_##c, #n)); }
#define FACTORIES(c) c##_FACTORIES(FACTORY)
CONSTANT_CLASSES(FACTORIES)

/* Readable names: "NOT_SUPPORTED" becomes "Not supported". */
static std::string readable(const std::string &name)
{
    std::string out;
    for (size_t i = 0; i < name.size(); ++i)
        out += name[i] == '_' ? ' ' : (char)(i ? tolower(name[i]) : name[i]);
    return out;
}
API MeldanixString *CSharp_TestResult_localizedName(Constant *k) { return S(readable(name_of(k))); }
API MeldanixString *CSharp_DeviceCapability_localizedDescription(Constant *k) { return S(readable(name_of(k))); }
API MeldanixString *CSharp_EventType_localizedString(Constant *k) { return S(readable(name_of(k))); }
API int CSharp_TestResult_value(Constant *k) { return k->index; }

/* ---- the device host: devices, properties and tests from the fixture ---- */

struct Device;
struct Test {
    std::string guid, key, name, result;
    bool interactive;
    Device *device;
};
struct Property {
    Device *device;
    std::string key, value;
};
struct Device {
    std::string guid, parentGuid, capability, name;
    Device *parent = 0;
    std::vector<Device *> children;
    std::vector<Property *> properties;
    std::vector<Test *> tests;
};
struct Locale {
    std::string customer, variant, language;
};
struct ValueObj {
    std::string text;
};
typedef std::vector<void *> PtrVector;  // Device_Vector, Test_Vector, DeviceProperty_Vector, log lists

static std::string home;
static bool connected, loaded;
static std::atomic<bool> enumerated;
static Locale locale_;
static std::vector<Device *> devices;  // engine-owned for the whole process; their delete_ calls free nothing
static std::vector<Test *> tests;

static std::vector<std::string> split(const std::string &line, char sep)
{
    std::vector<std::string> out;
    std::stringstream ss(line);
    std::string f;
    while (std::getline(ss, f, sep))
        out.push_back(f);
    return out;
}

static std::string home_file(const char *name) { return (home.empty() ? std::string(".") : home) + "/" + name; }

static void read_settings()
{
    std::ifstream in(home_file("engine.settings"));
    std::string line;
    while (std::getline(in, line)) {
        size_t eq = line.find('=');
        if (line.empty() || line[0] == '#' || eq == std::string::npos)
            continue;
        std::string key = line.substr(0, eq), value = line.substr(eq + 1);
        if (key == "customer") locale_.customer = value;
        else if (key == "variant") locale_.variant = value;
        else if (key == "language") locale_.language = value;
    }
}

static Device *find_device(const std::string &guid)
{
    for (Device *d : devices)
        if (d->guid == guid)
            return d;
    return 0;
}

/* devices.fixture, tab-separated lines: device <guid> <parent guid or -> <capability> <name>;
 * property <device guid> <key> <value>; test <device guid> <test guid> <key in module> <result> <interactive 0|1> <name> */
static bool load_fixture()
{
    std::ifstream in(home_file("devices.fixture"));
    if (!in)
        return false;
    std::string line;
    while (std::getline(in, line)) {
        std::vector<std::string> f = split(line, '\t');
        if (f.empty() || f[0].empty() || f[0][0] == '#')
            continue;
        if (f[0] == "device" && f.size() >= 5) {
            Device *d = new Device;
            d->guid = f[1]; d->parentGuid = f[2]; d->capability = f[3]; d->name = f[4];
            d->parent = find_device(d->parentGuid);
            if (d->parent)
                d->parent->children.push_back(d);
            devices.push_back(d);
        } else if (f[0] == "property" && f.size() >= 4 && find_device(f[1])) {
            Device *d = find_device(f[1]);
            d->properties.push_back(new Property{d, f[2], f[3]});
        } else if (f[0] == "test" && f.size() >= 7 && find_device(f[1])) {
            Test *t = new Test{f[2], f[3], f[6], f[4], f[5] == "1", find_device(f[1])};
            t->device->tests.push_back(t);
            tests.push_back(t);
        }
    }
    return true;
}

/* ---- observers (directors): the managed side hands over one function pointer per handler it overrides ---- */

typedef void (*Cb)();
template <int N> struct Director {
    Cb cb[N] = {};
};
typedef Director<16> EnumerationObserver;
typedef Director<14> ScriptObserver;
typedef Director<9> TestRunObserver;
static std::vector<EnumerationObserver *> enumeration_observers;
static std::vector<ScriptObserver *> script_observers;
static std::vector<TestRunObserver *> test_run_observers;
static std::mutex enumeration_observers_lock;  // the background system information reads them from its own thread

template <class T> static void forget(std::vector<T *> &v, T *o) { v.erase(std::remove(v.begin(), v.end(), o), v.end()); }

#define DIRECTOR(name, n)                                                                                          \
    API name *CSharp_new_##name##__SWIG_0() { return new name; }                                                   \
    API void CSharp_delete_##name(name *o);                                                                         \
    API void CSharp_##name##_director_connect(name *o, CB_PARAMS_##n)                                              \
    {                                                                                                               \
        Cb all[n] = {CB_ARGS_##n};                                                                                  \
        std::copy(all, all + n, o->cb);                                                                             \
    }
#define CB_PARAMS_9 Cb c0, Cb c1, Cb c2, Cb c3, Cb c4, Cb c5, Cb c6, Cb c7, Cb c8
#define CB_ARGS_9 c0, c1, c2, c3, c4, c5, c6, c7, c8
#define CB_PARAMS_14 CB_PARAMS_9, Cb c9, Cb c10, Cb c11, Cb c12, Cb c13
#define CB_ARGS_14 CB_ARGS_9, c9, c10, c11, c12, c13
#define CB_PARAMS_16 CB_PARAMS_14, Cb c14, Cb c15
#define CB_ARGS_16 CB_ARGS_14, c14, c15
DIRECTOR(EnumerationObserver, 16)
DIRECTOR(ScriptObserver, 14)
DIRECTOR(TestRunObserver, 9)

struct Spec {
    Device *device;
    Test *test;
    std::vector<TestRunObserver *> observers;
    bool parallel = false;
};
struct MultiPassTestRun {
    Spec *spec;
    std::vector<int> results;  // TestResult index per pass
};
struct Script {
    std::string name, description;
    uint32_t passes = 1, percent = 0, pass = 0;
    bool aborting = false;
    int state = index_of(K_TestState, "NOTSTARTED"), result = index_of(K_TestResult, "TESTNOTSTARTED");
    std::vector<Spec *> specs;
    std::vector<MultiPassTestRun *> runs;
    std::vector<ScriptObserver *> observers;
    std::vector<TestRunObserver *> testRunObservers;
};
static std::vector<Script *> scripts;  // live scripts, so that a deleted observer is dropped from each

API void CSharp_unregisterEnumerationObserver(EnumerationObserver *o)
{
    std::lock_guard<std::mutex> hold(enumeration_observers_lock);
    forget(enumeration_observers, o);
}
API void CSharp_delete_EnumerationObserver(EnumerationObserver *o) { CSharp_unregisterEnumerationObserver(o); delete o; }
API void CSharp_delete_ScriptObserver(ScriptObserver *o)
{
    forget(script_observers, o);
    for (Script *s : scripts)
        forget(s->observers, o);
    delete o;
}
API void CSharp_delete_TestRunObserver(TestRunObserver *o)
{
    forget(test_run_observers, o);
    for (Script *s : scripts) {
        forget(s->testRunObservers, o);
        for (Spec *p : s->specs)
            forget(p->observers, o);
    }
    delete o;
}
API void CSharp_registerEnumerationObserver(EnumerationObserver *o)
{
    std::lock_guard<std::mutex> hold(enumeration_observers_lock);
    enumeration_observers.push_back(o);
}
API void CSharp_registerScriptObserver(ScriptObserver *o) { script_observers.push_back(o); }
API void CSharp_registerTestRunObserver(TestRunObserver *o) { test_run_observers.push_back(o); }
API void CSharp_unregisterTestRunObserver(TestRunObserver *o) { forget(test_run_observers, o); }

/* ---- session, locale and licence ---- */

API void CSharp_openConnection__SWIG_0(const char *homePath, BOOL)
{
    home = str(homePath);
    locale_ = Locale();
    read_settings();
    connected = true;
}
API void CSharp_openConnection__SWIG_1() { CSharp_openConnection__SWIG_0(0, 0); }
API void CSharp_closeConnection__SWIG_0(BOOL) { connected = false; }
API void CSharp_closeConnection__SWIG_1() { connected = false; }
API BOOL CSharp_isConnectionActive() { return connected; }
API BOOL CSharp_engineRunning() { return connected; }
API MeldanixString *CSharp_homeDir() { return S(home); }
API Locale *CSharp_locale() { return &locale_; }
API void CSharp_delete_ZalnonoLocale(Locale *) {}
API MeldanixString *CSharp_ZalnonoLocale_customer(Locale *l) { return S(l->customer); }
API MeldanixString *CSharp_ZalnonoLocale_variant(Locale *l) { return S(l->variant); }
API MeldanixString *CSharp_ZalnonoLocale_language(Locale *l) { return S(l->language); }

API void CSharp_checkAuthentication() { raise_engine_exception("AuthenticationFailed", "no licence for this engine"); }
API BOOL CSharp_IsSplashRequired(BOOL) { return 1; }

/* ---- enumeration ---- */

API Property *CSharp_Device_property(Device *d, const char *key);

/* A forced re-enumeration reads the fixture's property values again: the properties whose value changed */
static std::vector<Property *> reload_property_values()
{
    std::vector<Property *> changed;
    std::ifstream in(home_file("devices.fixture"));
    std::string line;
    while (std::getline(in, line)) {
        std::vector<std::string> f = split(line, '\t');
        Device *d = f.size() >= 4 && f[0] == "property" ? find_device(f[1]) : 0;
        Property *p = d ? CSharp_Device_property(d, f[2].c_str()) : 0;
        if (d && !p)
            d->properties.push_back(new Property{d, f[2], f[3]});
        else if (p && p->value != f[3]) {
            p->value = f[3];
            changed.push_back(p);
        }
    }
    return changed;
}

/* The fixture is read once; the observers are told on that first enumeration and whenever one is forced.
   Enumerations from several threads take turns, so that the fixture is not read twice. */
static std::recursive_mutex enumeration_lock;
static BOOL enumerate(bool force = false)
{
    std::lock_guard<std::recursive_mutex> turn(enumeration_lock);
    if (!connected) {
        swig_throw_application("enumerateDevices: no connection to the engine");
        return 0;
    }
    if (!enumerated || force) {
        if (!loaded && !(loaded = load_fixture())) {
            swig_throw_application("enumerateDevices: no device fixture in " + home_file(""));
            return 0;
        }
        std::unique_lock<std::mutex> copying(enumeration_observers_lock);
        std::vector<EnumerationObserver *> observers = enumeration_observers;
        copying.unlock();
        if (enumerated)
            for (Property *p : reload_property_values())
                for (EnumerationObserver *o : observers)
                    if (o->cb[12])  // handlePropertyChanged(device, newProperty)
                        ((void (*)(void *, void *))o->cb[12])(p->device, p);
        enumerated = true;
        for (EnumerationObserver *o : observers)
            for (Device *d : devices)
                if (o->cb[6])
                    ((void (*)(void *))o->cb[6])(d);  // handleNewDevice
        for (EnumerationObserver *o : observers) {
            if (o->cb[0])  // handleDeviceEnumerationCompleted(module, count, seconds)
                ((void (*)(MeldanixString *, uint32_t, double))o->cb[0])(S("fixture"), (uint32_t)devices.size(), 0.0);
            if (o->cb[15])  // handleEnumerationComplete(enumerationDataAvailable)
                ((void (*)(BOOL))o->cb[15])(1);
        }
    }
    return 1;
}
API BOOL CSharp_enumerateDevices__SWIG_0(Constant *, BOOL force, BOOL, BOOL) { return enumerate(force); }
API BOOL CSharp_enumerateDevices__SWIG_1(Constant *, BOOL force, BOOL) { return enumerate(force); }
API BOOL CSharp_enumerateDevices__SWIG_2(Constant *, BOOL force) { return enumerate(force); }
API BOOL CSharp_enumerateDevices__SWIG_3(Constant *) { return enumerate(); }
API BOOL CSharp_enumerateDevices__SWIG_4() { return enumerate(); }
API BOOL CSharp_enumerateTests__SWIG_0(const char *) { return enumerate(); }
API BOOL CSharp_enumerateTests__SWIG_1() { return enumerate(); }

static std::atomic<bool> background_paused, background_running;
API BOOL CSharp_launchBackgroundSystemInformation()
{
    {
        std::lock_guard<std::recursive_mutex> turn(enumeration_lock);  // the devices are read here, reported there
        if (connected && !loaded)
            loaded = load_fixture();
    }
    background_running = true;
    std::thread([] {
        while (background_paused)
            std::this_thread::sleep_for(std::chrono::milliseconds(10));
        enumerate(true);
        background_running = false;
    }).detach();
    return 1;
}
API BOOL CSharp_pauseBackgroundSystemInformation() { background_paused = true; return 1; }
API BOOL CSharp_resumeBackgroundSystemInformation() { background_paused = false; return 1; }
API BOOL CSharp_isEnumerating() { return background_running && !enumerated; }
API BOOL CSharp_isEnumerationComplete() { return enumerated; }

/* ---- devices, properties, tests ---- */

static bool capable(Device *d, Constant *cap) { return !cap || name_of(cap) == "ALL" || d->capability == name_of(cap); }

API uint32_t CSharp_deviceCount() { return (uint32_t)devices.size(); }
API Device *CSharp_rootDevice() { return devices.empty() ? 0 : devices[0]; }
API Device *CSharp_firstDevice__SWIG_0(Constant *cap)
{
    for (Device *d : devices)
        if (capable(d, cap))
            return d;
    return 0;
}
API Device *CSharp_firstDevice__SWIG_1() { return CSharp_rootDevice(); }
API PtrVector *CSharp_getDevices__SWIG_0(Constant *cap)
{
    PtrVector *v = new PtrVector;
    for (Device *d : devices)
        if (capable(d, cap))
            v->push_back(d);
    return v;
}
API PtrVector *CSharp_getDevices__SWIG_1() { return CSharp_getDevices__SWIG_0(0); }
API Device *CSharp_deviceByGuid(const char *guid) { return find_device(str(guid)); }
API Property *CSharp_Device_property(Device *d, const char *key)
{
    for (Property *p : d->properties)
        if (p->key == str(key))
            return p;
    return 0;
}
API Property *CSharp_findDeviceProperty(Constant *cap, const char *key)
{
    Device *d = CSharp_firstDevice__SWIG_0(cap);
    return d ? CSharp_Device_property(d, key) : 0;
}
API void CSharp_delete_Device(Device *) {}
API BOOL CSharp_Device_isValid(Device *d) { return d != 0; }
API MeldanixString *CSharp_Device_name(Device *d) { return S(d->name); }
API MeldanixString *CSharp_Device_description(Device *d) { return S(d->name); }
API MeldanixString *CSharp_Device_guid(Device *d) { return S(d->guid); }
API Constant *CSharp_Device_deviceType(Device *d)
{
    int i = index_of(K_DeviceCapability, d->capability);
    return K(K_DeviceCapability, i < 0 ? index_of(K_DeviceCapability, "INVALID") : i);
}
API Device *CSharp_Device_parent(Device *d) { return d->parent; }
API PtrVector *CSharp_Device_children(Device *d) { return new PtrVector(d->children.begin(), d->children.end()); }
API PtrVector *CSharp_Device_tests(Device *d) { return new PtrVector(d->tests.begin(), d->tests.end()); }
API Test *CSharp_Device_firstTest(Device *d) { return d->tests.empty() ? 0 : d->tests[0]; }
API PtrVector *CSharp_Device_getProperties__SWIG_1(Device *d) { return new PtrVector(d->properties.begin(), d->properties.end()); }

API void CSharp_delete_DeviceProperty(Property *) {}
API MeldanixString *CSharp_DeviceProperty_key(Property *p) { return S(p->key); }
API MeldanixString *CSharp_DeviceProperty_localizedName(Property *p) { return S(p->key); }
API MeldanixString *CSharp_DeviceProperty_localizedDescription(Property *p) { return S(p->key); }
API ValueObj *CSharp_DeviceProperty_value(Property *p) { return new ValueObj{p->value}; }
API ValueObj *CSharp_new_Value__SWIG_8(const char *text) { return new ValueObj{str(text)}; }
API void CSharp_delete_Value(ValueObj *v) { delete v; }
API MeldanixString *CSharp_Value_toString(ValueObj *v) { return S(v->text); }
API int CSharp_Value_toInt32(ValueObj *v) { return atoi(v->text.c_str()); }
API uint32_t CSharp_Value_toUint32(ValueObj *v) { return (uint32_t)strtoul(v->text.c_str(), 0, 10); }
API double CSharp_Value_toDouble(ValueObj *v) { return strtod(v->text.c_str(), 0); }
API BOOL CSharp_Value_toBool(ValueObj *v) { return v->text == "1" || strcasecmp(v->text.c_str(), "true") == 0; }

API void CSharp_delete_Test(Test *) {}
API MeldanixString *CSharp_Test_guid(Test *t) { return S(t->guid); }
API MeldanixString *CSharp_Test_keyInModule(Test *t) { return S(t->key); }
API MeldanixString *CSharp_Test_localizedName(Test *t) { return S(t->name); }
API MeldanixString *CSharp_Test_localizedDescription(Test *t) { return S(t->name); }
API BOOL CSharp_Test_isInteractive(Test *t) { return t->interactive; }
API PtrVector *CSharp_Test_devices(Test *t)
{
    PtrVector *v = new PtrVector;
    if (t->device)
        v->push_back(t->device);
    return v;
}
API BOOL CSharp_Test_isEnabled(Test *) { return 1; }  // the fixture's tests are all enabled
API Test *CSharp_testByGuid(const char *guid)
{
    for (Test *t : tests)
        if (t->guid == str(guid))
            return t;
    return 0;
}
API PtrVector *CSharp_getTests__SWIG_0(const char *key)
{
    PtrVector *v = new PtrVector;
    for (Test *t : tests)
        if (!key || t->key == key)
            v->push_back(t);
    return v;
}
API PtrVector *CSharp_getTests__SWIG_1() { return CSharp_getTests__SWIG_0(0); }
API Test *CSharp_firstTest__SWIG_0(const char *key)
{
    for (Test *t : tests)
        if (t->key == str(key))
            return t;
    return 0;
}
API Test *CSharp_firstTest__SWIG_1() { return tests.empty() ? 0 : tests[0]; }

/* std::vector wrappers of engine-owned objects: the elements are handed out as they are */
#define PTR_VECTOR(name)                                                                                           \
    API PtrVector *CSharp_new_##name##__SWIG_0() { return new PtrVector; }                                        \
    API void CSharp_delete_##name(PtrVector *v) { delete v; }                                                      \
    API uint32_t CSharp_##name##_size(PtrVector *v) { return (uint32_t)v->size(); }                                \
    API void CSharp_##name##_Add(PtrVector *v, void *x) { v->push_back(x); }                                       \
    API void *CSharp_##name##_getitemcopy(PtrVector *v, int i)                                                     \
    {                                                                                                               \
        if (i < 0 || i >= (int)v->size()) {                                                                         \
            swig_throw_application(#name ": index out of range");                                                   \
            return 0;                                                                                               \
        }                                                                                                           \
        return (*v)[i];                                                                                             \
    }
PTR_VECTOR(Device_Vector)
PTR_VECTOR(Test_Vector)
PTR_VECTOR(DeviceProperty_Vector)

/* TestResult_Vector holds its own copies of the results */
typedef std::vector<int> ResultVector;
API ResultVector *CSharp_new_TestResult_Vector__SWIG_0() { return new ResultVector; }
API void CSharp_delete_TestResult_Vector(ResultVector *v) { delete v; }
API uint32_t CSharp_TestResult_Vector_size(ResultVector *v) { return (uint32_t)v->size(); }
API void CSharp_TestResult_Vector_Add(ResultVector *v, Constant *r) { v->push_back(r->index); }
API Constant *CSharp_TestResult_Vector_getitemcopy(ResultVector *v, int i)
{
    if (i < 0 || i >= (int)v->size()) {
        swig_throw_application("TestResult_Vector: index out of range");
        return 0;
    }
    return K(K_TestResult, (*v)[i]);
}

/* The overall result of several: PASS when all passed (or none ran), else the first that did not pass. */
static int overall(const std::vector<int> &results)
{
    int pass = index_of(K_TestResult, "PASS");
    for (int r : results)
        if (r != pass)
            return r;
    return pass;
}
API Constant *CSharp_TestResult_overallResult__SWIG_2(ResultVector *v) { return K(K_TestResult, overall(*v)); }

/* ---- scripts from XML ---- */

struct Element {
    std::string name;
    std::map<std::string, std::string> attrs;
    std::vector<Element> children;
};

/* A small XML reader: elements, attributes, text (skipped), comments, declarations. False if not well-formed. */
struct XmlReader {
    const std::string &s;
    size_t i = 0;
    void ws() { while (i < s.size() && isspace((unsigned char)s[i])) ++i; }
    bool skip_misc()
    {
        for (;;) {
            ws();
            if (s.compare(i, 4, "<!--") == 0) {
                size_t e = s.find("-->", i + 4);
                if (e == std::string::npos) return false;
                i = e + 3;
            } else if (s.compare(i, 2, "<?") == 0) {
                size_t e = s.find("?>", i + 2);
                if (e == std::string::npos) return false;
                i = e + 2;
            } else {
                return true;
            }
        }
    }
    std::string name()
    {
        size_t b = i;
        while (i < s.size() && (isalnum((unsigned char)s[i]) || strchr("_-.:", s[i]))) ++i;
        return s.substr(b, i - b);
    }
    bool element(Element &e)
    {
        if (i >= s.size() || s[i] != '<') return false;
        ++i;
        e.name = name();
        if (e.name.empty()) return false;
        for (;;) {
            ws();
            if (i >= s.size()) return false;
            if (s.compare(i, 2, "/>") == 0) { i += 2; return true; }
            if (s[i] == '>') { ++i; break; }
            std::string key = name();
            ws();
            if (key.empty() || i >= s.size() || s[i] != '=') return false;
            ++i;
            ws();
            if (i >= s.size() || (s[i] != '"' && s[i] != '\'')) return false;
            char q = s[i++];
            size_t end = s.find(q, i);
            if (end == std::string::npos) return false;
            e.attrs[key] = s.substr(i, end - i);
            i = end + 1;
        }
        for (;;) {
            while (i < s.size() && s[i] != '<') ++i;
            if (!skip_misc()) return false;
            while (i < s.size() && s[i] != '<') ++i;
            if (i >= s.size()) return false;
            if (s.compare(i, 2, "</") == 0) {
                i += 2;
                if (name() != e.name) return false;
                ws();
                if (i >= s.size() || s[i] != '>') return false;
                ++i;
                return true;
            }
            e.children.emplace_back();
            if (!element(e.children.back())) return false;
        }
    }
};

static std::string lower(std::string s)
{
    for (char &c : s) c = (char)tolower(c);
    return s;
}

static void clear_runs(Script *s)
{
    for (MultiPassTestRun *r : s->runs) delete r;
    s->runs.clear();
}

static void load_script(Script *s, const std::string &xml)
{
    Element root;
    XmlReader r{xml};
    bool ok = r.skip_misc() && r.element(root) && r.skip_misc() && r.i >= xml.size();
    if (!ok || lower(root.name) != "script") {
        raise_engine_exception("NotADiagnosticScript", ok ? "the document is not a diagnostic script" : "the document is not well-formed XML");
        return;
    }
    s->name = root.attrs["name"];
    s->description = root.attrs["description"];
    s->passes = root.attrs.count("passes") ? (uint32_t)std::max(1, atoi(root.attrs["passes"].c_str())) : 1;
    for (Spec *p : s->specs) delete p;
    s->specs.clear();
    clear_runs(s);
    for (Element &set : root.children) {
        if (lower(set.name) != "testset") continue;
        std::vector<Device *> matched;
        std::vector<std::string> keys;
        for (Element &m : set.children) {
            if (lower(m.name) == "testmatch")
                keys.push_back(m.attrs["key"]);
            else if (lower(m.name) == "devicematch")
                for (Device *d : devices)
                    if ((m.attrs.count("guid") && d->guid == m.attrs["guid"]) ||
                        (m.attrs.count("capability") && d->capability == m.attrs["capability"]))
                        matched.push_back(d);
        }
        for (Device *d : matched)
            for (Test *t : d->tests)
                if (keys.empty() || std::find(keys.begin(), keys.end(), t->key) != keys.end())
                    s->specs.push_back(new Spec{d, t, {}});
    }
}

API Script *CSharp_new_Script__SWIG_0()
{
    Script *s = new Script;
    scripts.push_back(s);
    return s;
}
API void CSharp_delete_Script(Script *s)
{
    forget(scripts, s);
    for (Spec *p : s->specs) delete p;
    clear_runs(s);
    delete s;
}
API void CSharp_Script_loadFromString(Script *s, const char *xml) { load_script(s, str(xml)); }
API void CSharp_Script_loadFromFile(Script *s, const char *file)
{
    std::string path = str(file);
    std::replace(path.begin(), path.end(), '\\', '/');  // the program names its scripts in Windows form (scripts\quick.xml)
    std::ifstream in(path, std::ios::binary);
    if (!in) {
        swig_throw_application("cannot read " + str(file));
        return;
    }
    std::stringstream ss;
    ss << in.rdbuf();
    load_script(s, ss.str());
}
API MeldanixString *CSharp_Script_name(Script *s) { return S(s->name); }
API MeldanixString *CSharp_Script_description(Script *s) { return S(s->description); }
API void CSharp_Script_setName(Script *s, const char *v) { s->name = str(v); }
API void CSharp_Script_setDescription(Script *s, const char *v) { s->description = str(v); }
API uint32_t CSharp_Script_passes(Script *s) { return s->passes; }
API void CSharp_Script_setPasses(Script *s, uint32_t n) { s->passes = n ? n : 1; }
API uint32_t CSharp_Script_testRunSpecCount(Script *s) { return (uint32_t)s->specs.size(); }
API Spec *CSharp_Script_testRunSpecAtIndex(Script *s, uint32_t i) { return i < s->specs.size() ? s->specs[i] : 0; }
API void CSharp_Script_append(Script *s, Spec *p) { s->specs.push_back(new Spec(*p)); }
API uint32_t CSharp_Script_multiPassTestRunCount(Script *s) { return (uint32_t)s->runs.size(); }
API MultiPassTestRun *CSharp_Script_multiPassTestRunAtIndex__SWIG_0(Script *s, uint32_t i) { return i < s->runs.size() ? s->runs[i] : 0; }
API Constant *CSharp_Script_result(Script *s) { return K(K_TestResult, s->result); }
API Constant *CSharp_Script_state(Script *s) { return K(K_TestState, s->state); }
API uint32_t CSharp_Script_percentComplete__SWIG_1(Script *s) { return s->percent; }
API void CSharp_Script_registerScriptObserver(Script *s, ScriptObserver *o) { s->observers.push_back(o); }
API void CSharp_Script_unregisterScriptObserver(Script *s, ScriptObserver *o) { forget(s->observers, o); }
API void CSharp_Script_registerTestRunObserver(Script *s, TestRunObserver *o) { s->testRunObservers.push_back(o); }
API void CSharp_Script_unregisterTestRunObserver(Script *s, TestRunObserver *o) { forget(s->testRunObservers, o); }

API Spec *CSharp_new_TestRunSpec__SWIG_0(Device *d, Test *t) { return new Spec{d, t, {}}; }
API Spec *CSharp_new_TestRunSpec__SWIG_2(Spec *other) { return new Spec(*other); }
API void CSharp_delete_TestRunSpec(Spec *p) { delete p; }
API Device *CSharp_TestRunSpec_device(Spec *p) { return p->device; }
API Test *CSharp_TestRunSpec_test(Spec *p) { return p->test; }
API void CSharp_TestRunSpec_registerTestRunObserver(Spec *p, TestRunObserver *o) { p->observers.push_back(o); }
API void CSharp_TestRunSpec_setIsParallel(Spec *p, BOOL parallel) { p->parallel = parallel; }
API BOOL CSharp_TestRunSpec_isParallel(Spec *p) { return p->parallel; }
/* a copy of a script: its name, description, passes and test run specs */
API Script *CSharp_new_Script__SWIG_1(Script *rhs)
{
    Script *s = CSharp_new_Script__SWIG_0();
    s->name = rhs->name;
    s->description = rhs->description;
    s->passes = rhs->passes;
    for (Spec *p : rhs->specs)
        s->specs.push_back(new Spec(*p));
    return s;
}
/* a running script starts no further test after an abort */
API BOOL CSharp_Script_abort(Script *s) { return s->aborting = true; }
API uint32_t CSharp_Script_currentPass(Script *s) { return s->pass; }
API BOOL CSharp_DeviceCapability_isCapable(Constant *type, Constant *capability)
{
    return capability && (name_of(capability) == "ALL" || name_of(capability) == name_of(type));
}

API void CSharp_delete_MultiPassTestRun(MultiPassTestRun *) {}
API Spec *CSharp_MultiPassTestRun_testRunSpec(MultiPassTestRun *r) { return r->spec; }
API Constant *CSharp_MultiPassTestRun_overallResult(MultiPassTestRun *r) { return K(K_TestResult, overall(r->results)); }

/* ---- the event history ---- */

struct TestRunLog {
    std::string deviceGuid, testGuid, testName, deviceName;
    int result;
};
struct ScriptLog {
    std::string name;
    int result;
    int64_t time;
    std::vector<TestRunLog *> testRuns;
};
struct KeyValue {
    std::string key, value;
};
struct AlertLog {
    int type;
    std::string message;
    int64_t time;
    std::string key, deviceName;
    std::vector<KeyValue *> values;  // the alert's details by AlertValueKey name (a crash's CODE, DUMP_PATH, ...)
};
struct DateTime {
    int64_t seconds;
};
static std::vector<ScriptLog *> script_logs;
static std::vector<AlertLog *> alert_logs;

API DateTime *CSharp_new_DateTime__SWIG_0(int64_t t) { return new DateTime{t}; }
API DateTime *CSharp_new_DateTime__SWIG_1() { return new DateTime{(int64_t)time(0)}; }
API void CSharp_delete_DateTime(DateTime *d) { delete d; }
API int64_t CSharp_DateTime_getUnixTimeStamp(DateTime *d) { return d->seconds; }

/* EventDataStore reads the engine's history; the store object itself holds nothing */
API void *CSharp_new_EventDataStore() { return new char; }
API void CSharp_delete_EventDataStore(char *store) { delete store; }
static bool within(int64_t t, DateTime *from, DateTime *to) { return (!from || t >= from->seconds) && (!to || t <= to->seconds); }
API PtrVector *CSharp_EventDataStore_scriptResults__SWIG_3(void *, DateTime *from, DateTime *to)
{
    PtrVector *v = new PtrVector;
    for (ScriptLog *l : script_logs)
        if (within(l->time, from, to))
            v->push_back(l);
    return v;
}
/* ApplicationRunType filters the history by how the application ran; the stand-in logs every run alike */
API void *CSharp_ApplicationRunType_All() { return new char; }
API void CSharp_delete_ApplicationRunType(char *t) { delete t; }
API PtrVector *CSharp_EventDataStore_scriptResults__SWIG_2(void *s, DateTime *from, DateTime *to, void *)
{
    return CSharp_EventDataStore_scriptResults__SWIG_3(s, from, to);
}
API PtrVector *CSharp_EventDataStore_scriptResults__SWIG_5(void *s) { return CSharp_EventDataStore_scriptResults__SWIG_3(s, 0, 0); }
/* history.fixture, tab-separated lines, read when the history is first listed: the alerts recorded before this
 * run (such as the system's crashes), each <alert <AlertType> <unix time> <key> <device name> <message>> with its
 * details on the <value <AlertValueKey> <value>> lines after it */
static void load_history()
{
    static bool loaded;
    if (loaded)
        return;
    loaded = true;
    std::ifstream in(home_file("history.fixture"));
    std::string line;
    while (std::getline(in, line)) {
        std::vector<std::string> f = split(line, '\t');
        if (f.size() >= 6 && f[0] == "alert" && index_of(K_AlertType, f[1]) >= 0)
            alert_logs.push_back(new AlertLog{index_of(K_AlertType, f[1]), f[5], std::stoll(f[2]), f[3], f[4]});
        else if (f.size() >= 3 && f[0] == "value" && !alert_logs.empty())
            alert_logs.back()->values.push_back(new KeyValue{f[1], f[2]});
    }
}
API PtrVector *CSharp_EventDataStore_alerts__SWIG_2(void *, DateTime *from, DateTime *to)
{
    load_history();
    PtrVector *v = new PtrVector;
    for (AlertLog *l : alert_logs)
        if (within(l->time, from, to))
            v->push_back(l);
    return v;
}
API PtrVector *CSharp_EventDataStore_alerts__SWIG_4(void *s) { return CSharp_EventDataStore_alerts__SWIG_2(s, 0, 0); }

#define LOG_LIST(name)                                                                                             \
    API void CSharp_delete_##name(PtrVector *v) { delete v; }                                                      \
    API uint32_t CSharp_##name##_size(PtrVector *v) { return (uint32_t)v->size(); }                                \
    API void *CSharp_##name##_get(PtrVector *v, uint32_t i) { return i < v->size() ? (*v)[i] : 0; }
LOG_LIST(ScriptLogList)
LOG_LIST(AlertLogList)

API void CSharp_delete_ScriptLog(ScriptLog *) {}
API MeldanixString *CSharp_ScriptLog_name(ScriptLog *l) { return S(l->name); }
API Constant *CSharp_ScriptLog_result(ScriptLog *l) { return K(K_TestResult, l->result); }
API DateTime *CSharp_ScriptLog_timeStamp(ScriptLog *l) { return new DateTime{l->time}; }
API uint32_t CSharp_ScriptLog_testRunLogCount(ScriptLog *l) { return (uint32_t)l->testRuns.size(); }
API TestRunLog *CSharp_ScriptLog_testRunLogAtIndex(ScriptLog *l, uint32_t i) { return i < l->testRuns.size() ? l->testRuns[i] : 0; }
API void CSharp_delete_TestRunLog(TestRunLog *) {}
API MeldanixString *CSharp_TestRunLog_deviceGuid(TestRunLog *l) { return S(l->deviceGuid); }
API MeldanixString *CSharp_TestRunLog_testGuid(TestRunLog *l) { return S(l->testGuid); }
API MeldanixString *CSharp_TestRunLog_testName(TestRunLog *l) { return S(l->testName); }
API MeldanixString *CSharp_TestRunLog_deviceName(TestRunLog *l) { return S(l->deviceName); }
API Constant *CSharp_TestRunLog_result(TestRunLog *l) { return K(K_TestResult, l->result); }
API void CSharp_delete_AlertLog(AlertLog *) {}
API Constant *CSharp_AlertLog_type(AlertLog *l) { return K(K_AlertType, l->type); }
API MeldanixString *CSharp_AlertLog_message(AlertLog *l) { return S(l->message); }
API MeldanixString *CSharp_AlertLog_key(AlertLog *l) { return S(l->key); }
API MeldanixString *CSharp_AlertLog_deviceName(AlertLog *l) { return S(l->deviceName); }
API DateTime *CSharp_AlertLog_timeStamp(AlertLog *l) { return new DateTime{l->time}; }
API uint32_t CSharp_AlertLog_keyValueCount(AlertLog *l) { return (uint32_t)l->values.size(); }
API KeyValue *CSharp_AlertLog_keyValueAtIndex(AlertLog *l, uint32_t i) { return i < l->values.size() ? l->values[i] : 0; }
API void CSharp_delete_KeyValue(KeyValue *) {}
API MeldanixString *CSharp_KeyValue_key(KeyValue *p) { return S(p->key); }
API MeldanixString *CSharp_KeyValue_value(KeyValue *p) { return S(p->value); }

/* ---- running a script ---- */

struct TestRunInfo {
    Device *device;
    Test *test;
    int result;
    uint32_t percent;
    std::string progress;
};
API void CSharp_delete_TestRunInfo(TestRunInfo *i) { delete i; }
API Test *CSharp_TestRunInfo_test(TestRunInfo *i) { return i->test; }
API Device *CSharp_TestRunInfo_device(TestRunInfo *i) { return i->device; }
API Constant *CSharp_TestRunInfo_result(TestRunInfo *i) { return K(K_TestResult, i->result); }
API uint32_t CSharp_TestRunInfo_percentComplete(TestRunInfo *i) { return i->percent; }
API MeldanixString *CSharp_TestRunInfo_progressInformation(TestRunInfo *i) { return S(i->progress); }

static bool running;
API BOOL CSharp_areTestsRunning() { return running; }

enum { TR_INITIALIZING, TR_START, TR_ABORTING, TR_ABORTED, TR_FINISHED, TR_NOTSTARTED, TR_EVENT, TR_PERCENT, TR_PROGRESS };
enum { SO_START, SO_PASS_START, SO_PASS_FINISHED, SO_FINISHED = 6, SO_COMPLETED = 13 };

static void tell_script(Script *s, int handler)
{
    std::vector<ScriptObserver *> all = script_observers;
    all.insert(all.end(), s->observers.begin(), s->observers.end());
    for (ScriptObserver *o : all)
        if (o->cb[handler])
            ((void (*)(void *))o->cb[handler])(s);
}
/* Each TestRunObserver callback gets its own TestRunInfo, which the managed side owns and frees. */
static void tell_test_run(Script *s, Spec *p, int handler, int result, uint32_t percent, const std::string &progress)
{
    std::vector<TestRunObserver *> all = test_run_observers;
    all.insert(all.end(), s->testRunObservers.begin(), s->testRunObservers.end());
    all.insert(all.end(), p->observers.begin(), p->observers.end());
    for (TestRunObserver *o : all)
        if (o->cb[handler])
            ((void (*)(TestRunInfo *))o->cb[handler])(new TestRunInfo{p->device, p->test, result, percent, progress});
}

/* ---- the diag log: XmlAppenders the managed side adds collect each script run as XML ---- */
struct XmlAppender {
    std::string filterBase, content;
};
static std::vector<XmlAppender *> diag_log_appenders;
API XmlAppender *CSharp_new_XmlAppender__SWIG_2(const char *filterBase) { return new XmlAppender{str(filterBase), ""}; }
API XmlAppender *CSharp_new_XmlAppender__SWIG_3() { return new XmlAppender{"", ""}; }
API void CSharp_delete_XmlAppender(XmlAppender *a) { forget(diag_log_appenders, a); delete a; }
API MeldanixString *CSharp_XmlAppender_getContent(XmlAppender *a) { return S(a->content); }
API void CSharp_XmlAppender_clear(XmlAppender *a) { a->content.clear(); }
API void CSharp_addDiagLogAppender__SWIG_0(XmlAppender *a) { diag_log_appenders.push_back(a); }
API void CSharp_removeDiagLogAppender__SWIG_0(XmlAppender *a) { forget(diag_log_appenders, a); }
static std::string xml_attribute(const std::string &name, const std::string &value)
{
    std::string escaped;
    for (char c : value)
        escaped += c == '&' ? "&amp;" : c == '<' ? "&lt;" : c == '>' ? "&gt;" : c == '"' ? "&quot;" : std::string(1, c);
    return " " + name + "=\"" + escaped + "\"";
}

API void CSharp_Script_run(Script *s)
{
    const int pass = index_of(K_TestResult, "PASS"), notRun = index_of(K_TestResult, "TESTNOTSTARTED"),
              inProgress = index_of(K_TestResult, "TESTINGINPROGRESS");
    running = true;
    clear_runs(s);
    for (Spec *p : s->specs)
        s->runs.push_back(new MultiPassTestRun{p, {}});
    s->state = index_of(K_TestState, "RUNNING");
    s->percent = 0;
    tell_script(s, SO_START);
    size_t total = s->passes * s->runs.size(), done = 0;
    s->aborting = false;
    for (uint32_t n = 0; n < s->passes && !s->aborting; ++n) {
        s->pass = n + 1;
        tell_script(s, SO_PASS_START);
        for (MultiPassTestRun *r : s->runs) {
            if (s->aborting)
                break;
            Spec *p = r->spec;
            int result = index_of(K_TestResult, p->test->result);
            if (result < 0)
                result = index_of(K_TestResult, "UNKNOWNERROR");
            tell_test_run(s, p, TR_INITIALIZING, notRun, 0, "");
            tell_test_run(s, p, TR_START, inProgress, 0, "");
            tell_test_run(s, p, TR_PROGRESS, inProgress, 50, "Testing " + p->device->name);
            tell_test_run(s, p, TR_PERCENT, inProgress, 50, "");
            r->results.push_back(result);
            s->percent = (uint32_t)(++done * 100 / total);
            tell_test_run(s, p, TR_FINISHED, result, 100, "");
        }
        tell_script(s, SO_PASS_FINISHED);
    }
    std::vector<int> results;
    ScriptLog *log = new ScriptLog{s->name, 0, (int64_t)time(0), {}};
    for (MultiPassTestRun *r : s->runs) {
        int result = overall(r->results);
        results.push_back(result);
        log->testRuns.push_back(new TestRunLog{r->spec->device->guid, r->spec->test->guid, r->spec->test->name, r->spec->device->name, result});
        if (result != pass)
            alert_logs.push_back(new AlertLog{index_of(K_AlertType, "HARDWARE_ISSUE"),
                                              r->spec->test->name + " on " + r->spec->device->name + ": " +
                                                  TestResult_names[result],
                                              log->time, r->spec->test->guid + "@" + r->spec->device->guid,
                                              r->spec->device->name});
    }
    s->result = log->result = overall(results);
    std::string xml = "<script" + xml_attribute("name", s->name) + xml_attribute("result", TestResult_names[s->result]) + ">";
    for (TestRunLog *l : log->testRuns)
        xml += "<testrun" + xml_attribute("device", l->deviceGuid) + xml_attribute("test", l->testGuid) +
               xml_attribute("name", l->testName) + xml_attribute("result", TestResult_names[l->result]) + "/>";
    for (XmlAppender *a : diag_log_appenders)
        a->content += xml + "</script>";
    script_logs.push_back(log);
    s->state = index_of(K_TestState, "EXITED");
    s->percent = 100;
    running = false;
    tell_script(s, SO_FINISHED);
    tell_script(s, SO_COMPLETED);
}
