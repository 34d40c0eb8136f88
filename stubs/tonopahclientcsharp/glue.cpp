/* Stand-in for the native Tonopah client library (tonopahclientcsharp.dll): strings, pending exceptions, the
   settings file, the value classes (time stamps, session parameters, packetize, S3 and global upload settings,
   payloads and their lists, tracking sessions), the add-on data store and the director ends of the four
   callback classes. The network, crypto and upload work is in net.cpp and upload.cpp. */
#include "tonopah.h"
#include "../CommonCSharp/meldanix_string.h"
#include <sys/stat.h>
#include <ctime>
#include <cstring>
#include <fstream>
#include <random>
#include <filesystem>

/* ---- strings: the common module's native strings (stubs/CommonCSharp/meldanix_string.h), which its
   MeldanixStringHelper and MeldanixStringReference read, write and free ---- */
std::string U8(const WC *s) { return ms_to_utf8(ms_from_wide((const uint16_t *)s)); }
std::u16string U16(const std::string &s) { return ms_from_utf8(s); }
void *S(const std::string &utf8) { return ms_new(ms_from_utf8(utf8)); }
void setRef(void *ref, const std::string &utf8) { if (ref) ((MeldanixString *)ref)->text = ms_from_utf8(utf8); }
std::string getRef(void *ref) { return ref ? ms_to_utf8(((MeldanixString *)ref)->text) : ""; }

/* ---- pending exceptions ---- */
SWIG_CALLBACK_GLUE(tonopahclientcsharp)
void setPending(const std::string &msg) { swig_throw_application(msg); }

/* ---- text and files ---- */
std::string xmlEscape(const std::string &s) {
    std::string o;
    for (char c : s) {
        switch (c) {
        case '<': o += "&lt;"; break;
        case '>': o += "&gt;"; break;
        case '&': o += "&amp;"; break;
        case '"': o += "&quot;"; break;
        default: o += c;
        }
    }
    return o;
}
static std::string unescape(std::string s) {
    const char *from[] = {"&lt;", "&gt;", "&quot;", "&apos;", "&amp;"}, *to[] = {"<", ">", "\"", "'", "&"};
    for (int k = 0; k < 5; ++k)
        for (size_t p = 0; (p = s.find(from[k], p)) != std::string::npos; p += strlen(to[k])) s.replace(p, strlen(from[k]), to[k]);
    return s;
}
/* the elements <tag ...>...</tag> or <tag .../> of xml, in order */
std::vector<std::string> xmlElements(const std::string &xml, const std::string &tag) {
    std::vector<std::string> out;
    for (size_t p = 0; (p = xml.find("<" + tag, p)) != std::string::npos;) {
        char n = p + tag.size() + 1 < xml.size() ? xml[p + tag.size() + 1] : 0;
        if (n != ' ' && n != '>' && n != '/' && n != '\t' && n != '\n' && n != '\r') { ++p; continue; }
        size_t gt = xml.find('>', p);
        if (gt == std::string::npos) break;
        size_t end = gt + 1;
        if (xml[gt - 1] != '/') {
            size_t close = xml.find("</" + tag + ">", gt);
            if (close == std::string::npos) break;
            end = close + tag.size() + 3;
        }
        out.push_back(xml.substr(p, end - p));
        p = end;
    }
    return out;
}
std::string xmlAttr(const std::string &xml, const std::string &tag, const std::string &attr) {
    auto els = xmlElements(xml, tag);
    if (els.empty()) return "";
    std::string head = els[0].substr(0, els[0].find('>'));
    for (size_t p = 0; (p = head.find(attr + "=", p)) != std::string::npos; ++p) {
        if (p == 0 || (head[p - 1] != ' ' && head[p - 1] != '\t' && head[p - 1] != '\n')) continue;
        char q = head[p + attr.size() + 1];
        size_t e = head.find(q, p + attr.size() + 2);
        return unescape(head.substr(p + attr.size() + 2, e - p - attr.size() - 2));
    }
    return "";
}
std::string xmlText(const std::string &xml, const std::string &tag) {
    auto els = xmlElements(xml, tag);
    if (els.empty() || els[0].back() != '>' || els[0][els[0].size() - 2] == '/') return "";
    size_t gt = els[0].find('>');
    std::string inner = els[0].substr(gt + 1, els[0].size() - gt - 1 - tag.size() - 3);
    if (inner.compare(0, 9, "<![CDATA[") == 0) return inner.substr(9, inner.size() - 12);
    return unescape(inner);
}
std::string uuid4() {
    static std::mt19937_64 rng(std::random_device{}());
    char b[40];
    uint64_t a = rng(), c = rng();
    snprintf(b, sizeof b, "%08x-%04x-4%03x-%04x-%012llx", (unsigned)(a >> 32), (unsigned)(a >> 16 & 0xFFFF),
             (unsigned)(a & 0xFFF), (unsigned)(0x8000 | (c >> 48 & 0x3FFF)), (unsigned long long)(c & 0xFFFFFFFFFFFFULL));
    return b;
}
bool readFile(const std::string &path, std::string &out) {
    std::ifstream f(path, std::ios::binary);
    if (!f) return false;
    out.assign(std::istreambuf_iterator<char>(f), std::istreambuf_iterator<char>());
    return true;
}
bool writeFile(const std::string &path, const std::string &data) {
    std::ofstream f(path, std::ios::binary | std::ios::trunc);
    f.write(data.data(), data.size());
    return (bool)f;
}
void makeDirs(const std::string &path) { std::error_code e; std::filesystem::create_directories(path, e); }
void removeTree(const std::string &path) { std::error_code e; std::filesystem::remove_all(path, e); }

/* tab-separated rows, one a line, with tabs, line ends and backslashes escaped */
std::string rowEscape(const std::string &s) {
    std::string o;
    for (char c : s) o += c == '\\' ? "\\\\" : c == '\t' ? "\\t" : c == '\n' ? "\\n" : c == '\r' ? "\\r" : std::string(1, c);
    return o;
}
static std::string rowUnescape(const std::string &s) {
    std::string o;
    for (size_t i = 0; i < s.size(); ++i) {
        if (s[i] != '\\' || i + 1 == s.size()) { o += s[i]; continue; }
        char c = s[++i];
        o += c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
    }
    return o;
}
std::vector<std::vector<std::string>> readRows(const std::string &file) {
    std::vector<std::vector<std::string>> rows;
    std::ifstream f(file);
    for (std::string line; std::getline(f, line);) {
        std::vector<std::string> r;
        for (size_t s = 0;;) {
            size_t e = line.find('\t', s);
            r.push_back(rowUnescape(line.substr(s, e == std::string::npos ? e : e - s)));
            if (e == std::string::npos) break;
            s = e + 1;
        }
        rows.push_back(r);
    }
    return rows;
}

/* ---- settings file ---- */
static std::string settingsPath() {
    const char *p = getenv("TONOPAH_CLIENT_SETTINGS");
    if (p && *p) return p;
    const char *home = getenv("HOME");
    return std::string(home ? home : "/tmp") + "/.config/tonopahclient/settings";
}
static std::map<std::string, std::string> loadSettings() {
    std::map<std::string, std::string> m;
    std::ifstream f(settingsPath());
    for (std::string line; std::getline(f, line);) {
        size_t eq = line.find('=');
        if (eq != std::string::npos && line[0] != '#') m[line.substr(0, eq)] = line.substr(eq + 1);
    }
    return m;
}
std::string setting(const std::string &key, const std::string &fallback) {
    auto m = loadSettings();
    auto it = m.find(key);
    return it == m.end() ? fallback : it->second;
}
void putSetting(const std::string &key, const std::string &value) {
    auto m = loadSettings();
    m[key] = value;
    std::string path = settingsPath(), text;
    makeDirs(path.substr(0, path.find_last_of('/')));
    for (auto &kv : m) text += kv.first + "=" + kv.second + "\n";
    writeFile(path, text);
}

struct TonopahClient {};
API void *CSharp_new_TonopahClient() { return new TonopahClient; }
API void CSharp_delete_TonopahClient(TonopahClient *p) { delete p; }
API BOOL32 CSharp_TonopahClient_getSetting(TonopahClient *, const WC *key, void *value) {
    auto m = loadSettings();
    auto it = m.find(U8(key));
    if (it == m.end()) return 0;
    setRef(value, it->second);
    return 1;
}

struct CacheSettings {};
API void *CSharp_new_CacheSettings() { return new CacheSettings; }
API void CSharp_delete_CacheSettings(CacheSettings *p) { delete p; }
API BOOL32 CSharp_CacheSettings_allowUsageDataExists(CacheSettings *) { return !setting("cache.allowUsageData").empty(); }
API BOOL32 CSharp_CacheSettings_getAllowUsageData(CacheSettings *) { return setting("cache.allowUsageData") == "true"; }
API void CSharp_CacheSettings_setAllowUsageData(CacheSettings *, BOOL32 allow) { putSetting("cache.allowUsageData", allow ? "true" : "false"); }

/* ---- time stamps (unix seconds; 0 = not initialized) ---- */
struct TimeStamp { int64_t t = 0; };
API void *CSharp_new_TimeStamp__SWIG_0() { return new TimeStamp; }
API void *CSharp_new_TimeStamp__SWIG_1(int64_t t) { return new TimeStamp{t}; }
API void *CSharp_new_TimeStamp__SWIG_2(void *) { setPending("DateTime values are not available here"); return new TimeStamp; }
API void *CSharp_new_TimeStamp__SWIG_3(TimeStamp *o) { return new TimeStamp(o ? *o : TimeStamp()); }
API void CSharp_delete_TimeStamp(TimeStamp *p) { delete p; }
API BOOL32 CSharp_TimeStamp_isInitialized(TimeStamp *p) { return p->t != 0; }
API BOOL32 CSharp_TimeStamp_operatorEquals(TimeStamp *a, TimeStamp *b) { return b && a->t == b->t; }
API BOOL32 CSharp_TimeStamp_operatorNotEquals(TimeStamp *a, TimeStamp *b) { return !b || a->t != b->t; }
static int64_t utcOffset(time_t t) { struct tm l; localtime_r(&t, &l); return l.tm_gmtoff; }
API void *CSharp_TimeStamp_getCurrentUTCTimeStamp() { return new TimeStamp{(int64_t)time(nullptr)}; }
API void *CSharp_TimeStamp_getCurrentTimeStamp() { time_t t = time(nullptr); return new TimeStamp{(int64_t)t + utcOffset(t)}; }
API void *CSharp_TimeStamp_toLocalTime(TimeStamp *p) { return new TimeStamp{p->t + utcOffset((time_t)p->t)}; }
API int64_t CSharp_TimeStamp_getUnixTimeStamp(TimeStamp *p) { return p->t; }
API void *CSharp_TimeStamp_fromUnixTimeStamp(int64_t t) { return new TimeStamp{t}; }

/* ---- session parameters ---- */
struct SessionParameters { std::map<std::string, std::string> m; };
API void *CSharp_new_SessionParameters__SWIG_0() { return new SessionParameters; }
API void *CSharp_new_SessionParameters__SWIG_1(SessionParameters *o) { return new SessionParameters(o ? *o : SessionParameters()); }
API void CSharp_delete_SessionParameters(SessionParameters *p) { delete p; }
API void CSharp_SessionParameters_add(SessionParameters *p, const WC *k, const WC *v) { p->m[U8(k)] = U8(v); }
API void CSharp_SessionParameters_remove(SessionParameters *p, const WC *k) { p->m.erase(U8(k)); }
API void CSharp_SessionParameters_clear(SessionParameters *p) { p->m.clear(); }
API unsigned CSharp_SessionParameters_size(SessionParameters *p) { return p->m.size(); }
API BOOL32 CSharp_SessionParameters_get(SessionParameters *p, const WC *k, void *ref) {
    auto it = p->m.find(U8(k));
    if (it == p->m.end()) return 0;
    setRef(ref, it->second);
    return 1;
}
API void CSharp_SessionParameters_getPair(SessionParameters *p, uint32_t *index, void *key, void *value) {
    if (!index || *index >= p->m.size()) { setPending("index out of range"); return; }
    auto it = std::next(p->m.begin(), *index);
    setRef(key, it->first);
    setRef(value, it->second);
}

/* ---- tracking sessions ---- */
struct TrackingSession { std::string id; int64_t created = 0; SessionParameters params; };
struct TrackingSessionList { std::vector<TrackingSession> v; };
API void *CSharp_new_TrackingSession__SWIG_0() { return new TrackingSession; }
API void *CSharp_new_TrackingSession__SWIG_1(TrackingSession *o) { return new TrackingSession(o ? *o : TrackingSession()); }
API void CSharp_delete_TrackingSession(TrackingSession *p) { delete p; }
API BOOL32 CSharp_TrackingSession_isValid(TrackingSession *p) { return !p->id.empty(); }
API void *CSharp_TrackingSession_sessionID(TrackingSession *p) { return S(p->id); }
API void *CSharp_TrackingSession_creationTime(TrackingSession *p) { return new TimeStamp{p->created}; }
API void *CSharp_TrackingSession__params(TrackingSession *p) { return &p->params; }
API void *CSharp_new_TrackingSessionList__SWIG_0() { return new TrackingSessionList; }
API void *CSharp_new_TrackingSessionList__SWIG_1(TrackingSessionList *o) { return new TrackingSessionList(o ? *o : TrackingSessionList()); }
API void CSharp_delete_TrackingSessionList(TrackingSessionList *p) { delete p; }
API unsigned CSharp_TrackingSessionList_size(TrackingSessionList *p) { return p->v.size(); }
API void *CSharp_TrackingSessionList_get(TrackingSessionList *p, unsigned i) {
    if (i >= p->v.size()) { setPending("index out of range"); return nullptr; }
    return &p->v[i];
}
API void CSharp_TrackingSessionList_clear(TrackingSessionList *p) { p->v.clear(); }

/* ---- packetize settings ---- */
struct PacketizeSettings {
    unsigned maximumPacketSize = 256 * 1024, maxExceptionDataSize = 16 * 1024;
    double compressionRatioEstimate = 0.2, compressionRetryFactor = 0.75;
    BOOL32 enableProfiling = 0, savePacketFile = 0;
    bool operator==(const PacketizeSettings &o) const {
        return maximumPacketSize == o.maximumPacketSize && maxExceptionDataSize == o.maxExceptionDataSize &&
               compressionRatioEstimate == o.compressionRatioEstimate && compressionRetryFactor == o.compressionRetryFactor &&
               enableProfiling == o.enableProfiling && savePacketFile == o.savePacketFile;
    }
};
API void *CSharp_new_PacketizeSettings__SWIG_0() { return new PacketizeSettings; }
API void *CSharp_new_PacketizeSettings__SWIG_1(void *) { setPending("record arrays are not available here"); return new PacketizeSettings; }
API void *CSharp_new_PacketizeSettings__SWIG_2(PacketizeSettings *o) { return new PacketizeSettings(o ? *o : PacketizeSettings()); }
API void CSharp_delete_PacketizeSettings(PacketizeSettings *p) { delete p; }
#define FIELD(C, T, F, SET) \
    API void CSharp_##C##_##SET(C *p, T v) { p->F = v; } \
    API T CSharp_##C##_##F(C *p) { return p->F; }
FIELD(PacketizeSettings, unsigned, maximumPacketSize, setMaximumPacketSize)
FIELD(PacketizeSettings, double, compressionRatioEstimate, setCompressionRatioEstimate)
FIELD(PacketizeSettings, double, compressionRetryFactor, setCompressionRetryFactor)
FIELD(PacketizeSettings, unsigned, maxExceptionDataSize, setMaxExceptionDataSize)
FIELD(PacketizeSettings, BOOL32, enableProfiling, setEnableProfiling)
FIELD(PacketizeSettings, BOOL32, savePacketFile, setSavePacketFile)
API BOOL32 CSharp_PacketizeSettings_operatorEquals(PacketizeSettings *a, PacketizeSettings *b) { return b && *a == *b; }
API BOOL32 CSharp_PacketizeSettings_operatorNotEquals(PacketizeSettings *a, PacketizeSettings *b) { return !b || !(*a == *b); }
API void *CSharp_PacketizeSettings_toString(PacketizeSettings *p) {
    char b[256];
    snprintf(b, sizeof b, "maximumPacketSize=%u compressionRatioEstimate=%g compressionRetryFactor=%g maxExceptionDataSize=%u enableProfiling=%d savePacketFile=%d",
             p->maximumPacketSize, p->compressionRatioEstimate, p->compressionRetryFactor, p->maxExceptionDataSize, p->enableProfiling != 0, p->savePacketFile != 0);
    return S(b);
}

/* ---- string-field classes: S3 settings, upload global info, add-on payloads ---- */
#define SFIELD(C, F, SET) \
    API void CSharp_##C##_##SET(C *p, const WC *v) { p->F = U8(v); } \
    API void *CSharp_##C##_##F(C *p) { return S(p->F); }
#define S3_FIELDS(X) X(url) X(key) X(acl) X(contentType) X(bucket) X(AWSAccessKeyId) X(policy) X(signature)
struct S3Settings {
#define X(f) std::string f;
    S3_FIELDS(X)
#undef X
    std::string str() const {
        std::string s;
#define X(f) s += std::string(s.empty() ? "" : " ") + #f "=" + f;
        S3_FIELDS(X)
#undef X
        return s;
    }
};
API void *CSharp_new_S3Settings() { return new S3Settings; }
API void CSharp_delete_S3Settings(S3Settings *p) { delete p; }
SFIELD(S3Settings, url, setUrl) SFIELD(S3Settings, key, setKey) SFIELD(S3Settings, acl, setAcl)
SFIELD(S3Settings, contentType, setContentType) SFIELD(S3Settings, bucket, setBucket)
SFIELD(S3Settings, AWSAccessKeyId, setAWSAccessKeyId) SFIELD(S3Settings, policy, setPolicy) SFIELD(S3Settings, signature, setSignature)
API BOOL32 CSharp_S3Settings_operatorEquals(S3Settings *a, S3Settings *b) { return b && a->str() == b->str(); }
API BOOL32 CSharp_S3Settings_operatorNotEquals(S3Settings *a, S3Settings *b) { return !b || a->str() != b->str(); }
API void *CSharp_S3Settings_toString(S3Settings *p) { return S(p->str()); }
/* an upload policy: <uploadPolicy><url>..</url><key>..</key>...</uploadPolicy>, one element per field */
API BOOL32 CSharp_S3Settings_importPolicyXml(S3Settings *p, const WC *xml) {
    std::string x = U8(xml);
    if (xmlText(x, "url").empty()) return 0;
#define X(f) p->f = xmlText(x, #f);
    S3_FIELDS(X)
#undef X
    return 1;
}

#define GLOBAL_FIELDS(X) X(systemID, SystemID) X(buildID, BuildID) X(t1Serial, T1Serial) X(t2Serial, T2Serial) \
    X(t1Product, T1Product) X(t0Version, T0Version) X(osString, OSString) X(osName, OSName) X(customer, Customer) \
    X(variant, Variant) X(ppid, Ppid) X(warrantyEndDate, WarrantyEndDate) X(t208SysID, T208SysID) X(serverID, ServerID) \
    X(timeZone, TimeZone) X(systemMac, SystemMac) X(alias, Alias) X(group, Group) X(config, Config) X(phase, Phase) \
    X(nodeName, NodeName) X(companyName, CompanyName) X(fullAddress, FullAddress) X(repairActivity, RepairActivity) \
    X(repairActivityDetail, RepairActivityDetail) X(dongleStatus, DongleStatus) X(nfsOS, NfsOS) X(nfsVersion, NfsVersion)
struct UploadGlobalInfo {
#define X(f, F) std::string f;
    GLOBAL_FIELDS(X)
#undef X
    std::string xml() const {
        std::string s = "<global";
#define X(f, F) if (!f.empty()) s += " " #f "=\"" + xmlEscape(f) + "\"";
        GLOBAL_FIELDS(X)
#undef X
        return s + "/>";
    }
};
API void *CSharp_new_UploadGlobalInfo__SWIG_0() { return new UploadGlobalInfo; }
API void *CSharp_new_UploadGlobalInfo__SWIG_1(UploadGlobalInfo *o) { return new UploadGlobalInfo(o ? *o : UploadGlobalInfo()); }
API void CSharp_delete_UploadGlobalInfo(UploadGlobalInfo *p) { delete p; }
#define X(f, F) SFIELD(UploadGlobalInfo, f, set##F)
GLOBAL_FIELDS(X)
#undef X
API BOOL32 CSharp_UploadGlobalInfo_import(UploadGlobalInfo *, void *) { setPending("XML elements are not available here"); return 0; }
API BOOL32 CSharp_UploadGlobalInfo_operatorEquals(UploadGlobalInfo *a, UploadGlobalInfo *b) { return b && a->xml() == b->xml(); }
API BOOL32 CSharp_UploadGlobalInfo_operatorNotEquals(UploadGlobalInfo *a, UploadGlobalInfo *b) { return !b || a->xml() != b->xml(); }
API void *CSharp_UploadGlobalInfo_toString(UploadGlobalInfo *p) { return S(p->xml()); }
std::string globalXml(void *g) { return g ? ((UploadGlobalInfo *)g)->xml() : "<global/>"; }

API void *CSharp_new_AddOnPayload__SWIG_0() { return new AddOnPayload; }
API void *CSharp_new_AddOnPayload__SWIG_1(AddOnPayload *o) { return new AddOnPayload(o ? *o : AddOnPayload()); }
API void CSharp_delete_AddOnPayload(AddOnPayload *p) { delete p; }
API void CSharp_AddOnPayload_clear(AddOnPayload *p) { *p = AddOnPayload(); }
SFIELD(AddOnPayload, uuid, setUuid) SFIELD(AddOnPayload, type, setType) SFIELD(AddOnPayload, state, setState)
SFIELD(AddOnPayload, contentDirectory, setContentDirectory) SFIELD(AddOnPayload, api, setApi) SFIELD(AddOnPayload, hashHex, setHashHex)
SFIELD(AddOnPayload, url, setUrl) SFIELD(AddOnPayload, targetingXML, setTargetingXML) SFIELD(AddOnPayload, targetingLog, setTargetingLog)
API int CSharp_AddOnPayload_setTargetingState(AddOnPayload *p, int s) { int old = p->targetingState; p->targetingState = s; return old; }
API int CSharp_AddOnPayload_targetingState(AddOnPayload *p) { return p->targetingState; }
API void *CSharp_AddOnPayload_toString(AddOnPayload *p) {
    return S("uuid=" + p->uuid + " type=" + p->type + " state=" + p->state + " api=" + p->api + " url=" + p->url +
             " contentDirectory=" + p->contentDirectory + " hash=" + p->hashHex + " targetingState=" + std::to_string(p->targetingState));
}

struct AddOnPayloadList { std::vector<std::unique_ptr<AddOnPayload>> v; };
AddOnPayloadList *copyList(AddOnPayloadList *o) {
    auto *l = new AddOnPayloadList;
    if (o) for (auto &p : o->v) l->v.emplace_back(new AddOnPayload(*p));
    return l;
}
API void *CSharp_new_AddOnPayloadList__SWIG_0() { return new AddOnPayloadList; }
API void *CSharp_new_AddOnPayloadList__SWIG_1(AddOnPayloadList *o) { return copyList(o); }
API void CSharp_delete_AddOnPayloadList(AddOnPayloadList *p) { delete p; }
API unsigned CSharp_AddOnPayloadList_size(AddOnPayloadList *p) { return p->v.size(); }
API void CSharp_AddOnPayloadList_clear(AddOnPayloadList *p) { p->v.clear(); }
API void *CSharp_AddOnPayloadList_get__SWIG_0(AddOnPayloadList *p, unsigned i) {
    if (i >= p->v.size()) { setPending("index out of range"); return nullptr; }
    return p->v[i].get();
}
API void CSharp_AddOnPayloadList_add(AddOnPayloadList *p, AddOnPayload *a) { if (a) p->v.emplace_back(new AddOnPayload(*a)); }
API void CSharp_AddOnPayloadList_remove(AddOnPayloadList *p, unsigned i) { if (i < p->v.size()) p->v.erase(p->v.begin() + i); }
API int CSharp_AddOnPayloadList_indexOfUuid(AddOnPayloadList *p, const WC *uuid) {
    std::string u = U8(uuid);
    for (size_t i = 0; i < p->v.size(); ++i) if (p->v[i]->uuid == u) return (int)i;
    return -1;
}
API void CSharp_AddOnPayloadList_insertOrUpdate(AddOnPayloadList *p, AddOnPayload *a) {
    if (!a) return;
    int i = CSharp_AddOnPayloadList_indexOfUuid(p, U16(a->uuid).c_str());
    if (i < 0) p->v.emplace_back(new AddOnPayload(*a));
    else *p->v[i] = *a;
}

struct AddOnDownloaderException { std::string msg; };
API void *CSharp_new_AddOnDownloaderException__SWIG_0(const WC *m) { return new AddOnDownloaderException{U8(m)}; }
API void *CSharp_new_AddOnDownloaderException__SWIG_1() { return new AddOnDownloaderException; }
API void *CSharp_new_AddOnDownloaderException__SWIG_2(AddOnDownloaderException *o) { return new AddOnDownloaderException(o ? *o : AddOnDownloaderException()); }
API void CSharp_delete_AddOnDownloaderException(AddOnDownloaderException *p) { delete p; }

/* ---- add-on data store: id/key/value lines in <dir>/addondata.txt ---- */
struct AddOnDataStore {
    std::string file;
    std::map<std::string, std::map<std::string, std::string>> m;
    void load() {
        for (auto &r : readRows(file)) if (r.size() == 3) m[r[0]][r[1]] = r[2];
    }
    bool save() {
        std::string t;
        for (auto &id : m) for (auto &kv : id.second) t += rowEscape(id.first) + "\t" + rowEscape(kv.first) + "\t" + rowEscape(kv.second) + "\n";
        return writeFile(file, t);
    }
};
static AddOnDataStore *newStore(const std::string &dir) {
    auto *s = new AddOnDataStore;
    makeDirs(dir);
    s->file = dir + "/addondata.txt";
    s->load();
    return s;
}
API void *CSharp_new_AddOnDataStore__SWIG_0() { return newStore(setting("addon.data.dir", std::string(getenv("HOME") ? getenv("HOME") : "/tmp") + "/.config/tonopahclient")); }
API void *CSharp_new_AddOnDataStore__SWIG_1(const WC *dir) { return newStore(U8(dir)); }
API void CSharp_delete_AddOnDataStore(AddOnDataStore *p) { delete p; }
API BOOL32 CSharp_AddOnDataStore_contains(AddOnDataStore *p, const WC *id, const WC *key) {
    auto it = p->m.find(U8(id));
    return it != p->m.end() && it->second.count(U8(key));
}
API void *CSharp_AddOnDataStore_getValue(AddOnDataStore *p, const WC *id, const WC *key) {
    auto it = p->m.find(U8(id));
    if (it == p->m.end() || !it->second.count(U8(key))) return S("");
    return S(it->second[U8(key)]);
}
API BOOL32 CSharp_AddOnDataStore_setValue(AddOnDataStore *p, const WC *id, const WC *key, const WC *value) {
    p->m[U8(id)][U8(key)] = U8(value);
    return p->save();
}
/* values: key=value lines */
API BOOL32 CSharp_AddOnDataStore_setValues(AddOnDataStore *p, const WC *id, const WC *values) {
    std::string v = U8(values), i = U8(id);
    for (size_t s = 0; s < v.size();) {
        size_t e = v.find('\n', s);
        if (e == std::string::npos) e = v.size();
        std::string line = v.substr(s, e - s);
        if (!line.empty() && line.back() == '\r') line.pop_back();
        size_t eq = line.find('=');
        if (eq != std::string::npos) p->m[i][line.substr(0, eq)] = line.substr(eq + 1);
        s = e + 1;
    }
    return p->save();
}
API BOOL32 CSharp_AddOnDataStore_remove__SWIG_0(AddOnDataStore *p, const WC *id) { return p->m.erase(U8(id)) && p->save(); }
API BOOL32 CSharp_AddOnDataStore_remove__SWIG_1(AddOnDataStore *p, const WC *id, const WC *key) {
    auto it = p->m.find(U8(id));
    return it != p->m.end() && it->second.erase(U8(key)) && p->save();
}

/* ---- directors ---- */
std::string callWithRef(void (*cb)(void *, void *), const std::string &arg) {
    MeldanixString ref;
    cb(S(arg), &ref);
    return ms_to_utf8(ref.text);
}
bool ICustomPropertyProvider::getProperty(const std::string &key, std::string &value) {
    if (!getProperty_cb) return false;
    value = callWithRef(getProperty_cb, key);
    return !value.empty();
}
API void *CSharp_new_ICustomPropertyProvider__SWIG_0() { return new ICustomPropertyProvider; }
API void *CSharp_new_ICustomPropertyProvider__SWIG_1(ICustomPropertyProvider *) { return new ICustomPropertyProvider; }
API void CSharp_delete_ICustomPropertyProvider(ICustomPropertyProvider *p) { delete p; }
API void CSharp_ICustomPropertyProvider_director_connect(ICustomPropertyProvider *p, void (*cb)(void *, void *)) { p->getProperty_cb = cb; }
API void CSharp_ICustomPropertyProvider_getPropertySwigExplicitICustomPropertyProvider(ICustomPropertyProvider *, const WC *, void *) {}
API void CSharp_ICustomPropertyProvider_getProperty(ICustomPropertyProvider *p, const WC *key, void *ref) {
    if (p->getProperty_cb) p->getProperty_cb(S(U8(key)), ref);
}

API void *CSharp_new_IDownloadObserver__SWIG_0() { return new IDownloadObserver; }
API void *CSharp_new_IDownloadObserver__SWIG_1(IDownloadObserver *) { return new IDownloadObserver; }
API void CSharp_delete_IDownloadObserver(IDownloadObserver *p) { delete p; }
API void CSharp_IDownloadObserver_director_connect(IDownloadObserver *p, int (*a)(double, double), void (*b)(void *), void (*c)(void *)) {
    p->progress_cb = a; p->contentType_cb = b; p->effectiveUrl_cb = c;
}
API int CSharp_IDownloadObserver_handleProgressSwigExplicitIDownloadObserver(IDownloadObserver *, double, double) { return 0; }
API int CSharp_IDownloadObserver_handleProgress(IDownloadObserver *p, double t, double d) { return p->progress_cb ? p->progress_cb(t, d) : 0; }
API void CSharp_IDownloadObserver_handleContentTypeSwigExplicitIDownloadObserver(IDownloadObserver *, const WC *) {}
API void CSharp_IDownloadObserver_handleContentType(IDownloadObserver *p, const WC *s) { if (p->contentType_cb) p->contentType_cb(S(U8(s))); }
API void CSharp_IDownloadObserver_handleEffectiveUrlSwigExplicitIDownloadObserver(IDownloadObserver *, const WC *) {}
API void CSharp_IDownloadObserver_handleEffectiveUrl(IDownloadObserver *p, const WC *s) { if (p->effectiveUrl_cb) p->effectiveUrl_cb(S(U8(s))); }

API void *CSharp_new_IUploadAssistant__SWIG_0() { return new IUploadAssistant; }
API void *CSharp_new_IUploadAssistant__SWIG_1(IUploadAssistant *) { return new IUploadAssistant; }
API void CSharp_delete_IUploadAssistant(IUploadAssistant *p) { delete p; }
API void CSharp_IUploadAssistant_director_connect(IUploadAssistant *p, void (*cb)(void *, void *)) { p->validation_cb = cb; }
API void CSharp_IUploadAssistant_setPayloadValidationSwigExplicitIUploadAssistant(IUploadAssistant *, const WC *, void *) {}
API void CSharp_IUploadAssistant_setPayloadValidation(IUploadAssistant *p, const WC *xml, void *ref) {
    if (p->validation_cb) p->validation_cb(S(U8(xml)), ref);
}
