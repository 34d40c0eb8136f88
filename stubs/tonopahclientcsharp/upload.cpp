/* Stand-in for the native Tonopah client library (tonopahclientcsharp.dll): usage tracking. UploadManager keeps
   the record cache, tracking sessions and managed state values (in memory, or in <dir>/records.txt,
   <dir>/sessions.txt and <dir>/state.txt), packs records into gzip packets of at most the maximum packet size
   (<dir>/packets/<id>.gz) and uploads each packet as a multipart form POST (S3 browser-upload fields key, acl,
   Content-Type, AWSAccessKeyId, policy, signature, then file). A packet is
   <packet id created [validation]><global .../><record utc session>xml</record>...</packet>.
   TrackingManager drives it with the upload policy named by the client settings. */
#include "tonopah.h"
#include <ctime>
#include <filesystem>

std::string globalXml(void *g);
struct SessionParameters { std::map<std::string, std::string> m; };
struct TrackingSession { std::string id; int64_t created = 0; SessionParameters params; };
struct TrackingSessionList { std::vector<TrackingSession> v; };
struct TimeStamp { int64_t t = 0; };
struct PacketizeSettings {
    unsigned maximumPacketSize, maxExceptionDataSize;
    double compressionRatioEstimate, compressionRetryFactor;
    BOOL32 enableProfiling, savePacketFile;
};
struct S3Settings { std::string url, key, acl, contentType, bucket, AWSAccessKeyId, policy, signature; };

struct UploadManager {
    struct Record { int64_t utc; std::string session, xml; };
    std::string dir;  /* empty: memory only */
    bool transient = false, failed = false;
    std::vector<Record> records;
    std::vector<TrackingSession> sessions;
    std::map<std::string, std::string> state;
    std::string active, errors;
    IUploadAssistant *assistant = nullptr;
    std::map<int, std::string> memoryPackets;  /* id -> gz, when memory only */

    UploadManager(const std::string &d, bool t) : dir(d), transient(t) {
        if (dir.empty()) return;
        makeDirs(dir + "/packets");
        for (auto &r : readRows(dir + "/records.txt")) if (r.size() == 3) records.push_back({std::stoll(r[0]), r[1], r[2]});
        for (auto &r : readRows(dir + "/sessions.txt")) {
            if (r.size() < 2) continue;
            TrackingSession s{r[0], std::stoll(r[1])};
            for (size_t i = 2; i + 1 < r.size(); i += 2) s.params.m[r[i]] = r[i + 1];
            sessions.push_back(s);
        }
        for (auto &r : readRows(dir + "/state.txt")) if (r.size() == 2) state[r[0]] = r[1];
    }
    ~UploadManager() { if (transient && !dir.empty()) removeTree(dir); }
    bool save() {
        if (dir.empty()) return true;
        std::string rs, ss, st;
        for (auto &r : records) rs += std::to_string(r.utc) + "\t" + rowEscape(r.session) + "\t" + rowEscape(r.xml) + "\n";
        for (auto &s : sessions) {
            ss += rowEscape(s.id) + "\t" + std::to_string(s.created);
            for (auto &kv : s.params.m) ss += "\t" + rowEscape(kv.first) + "\t" + rowEscape(kv.second);
            ss += "\n";
        }
        for (auto &kv : state) st += rowEscape(kv.first) + "\t" + rowEscape(kv.second) + "\n";
        return writeFile(dir + "/records.txt", rs) && writeFile(dir + "/sessions.txt", ss) && writeFile(dir + "/state.txt", st);
    }
    /* packets, oldest first: id -> gz data */
    std::map<int, std::string> packets() {
        if (dir.empty()) return memoryPackets;
        std::map<int, std::string> m;
        std::error_code e;
        for (auto &f : std::filesystem::directory_iterator(dir + "/packets", e)) {
            std::string data;
            if (f.path().extension() == ".gz" && readFile(f.path().string(), data)) m[std::stoi(f.path().stem().string())] = data;
        }
        return m;
    }
    int addPacket(const std::string &gz) {
        auto all = packets();
        int id = all.empty() ? 1 : all.rbegin()->first + 1;
        if (dir.empty()) memoryPackets[id] = gz;
        else writeFile(dir + "/packets/" + std::to_string(id) + ".gz", gz);
        return id;
    }
    void dropPacket(int id, bool archive) {
        if (dir.empty()) { memoryPackets.erase(id); return; }
        std::string from = dir + "/packets/" + std::to_string(id) + ".gz";
        if (archive) {
            std::string gz;
            readFile(from, gz);
            makeDirs(dir + "/archive");
            rename(from.c_str(), (dir + "/archive/" + packetAttr(gz, "id") + ".gz").c_str());
        } else remove(from.c_str());
    }
    static std::string packetAttr(const std::string &gz, const char *attr) {
        std::string x;
        gzipUnpack(gz, x);
        return xmlAttr(x, "packet", attr);
    }
    static int64_t packetStamp(const std::string &gz) {
        std::string c = packetAttr(gz, "created");
        return c.empty() ? 0 : std::stoll(c);
    }
    std::string packetXml(const std::string &global, size_t from, size_t to) {
        std::string body = global;
        for (size_t i = from; i < to; ++i)
            body += "<record utc=\"" + std::to_string(records[i].utc) + "\" session=\"" + xmlEscape(records[i].session) + "\">" + records[i].xml + "</record>";
        return body;
    }
    bool packetize(void *global, PacketizeSettings *ps);
    int upload(S3Settings *s, int timeout, int64_t maxTs, int protocol, unsigned maxCount);
};

/* the assistant's validation text for a packet body */
std::string assistantValidation(IUploadAssistant *a, const std::string &body);

bool UploadManager::packetize(void *global, PacketizeSettings *ps) {
    if (records.empty()) return false;
    PacketizeSettings defaults{256 * 1024, 16 * 1024, 0.2, 0.75, 0, 0};
    if (!ps) ps = &defaults;
    std::string g = globalXml(global);
    size_t start = 0;
    int made = 0;
    while (start < records.size()) {
        /* first guess from the compression estimate, then shrink by the retry factor until the packet fits */
        size_t n = 0, raw = g.size();
        while (start + n < records.size() && (n == 0 || (raw + records[start + n].xml.size()) * ps->compressionRatioEstimate <= ps->maximumPacketSize))
            raw += records[start + n++].xml.size() + 40;
        std::string gz;
        for (;;) {
            std::string body = packetXml(g, start, start + n), head = "<packet id=\"" + uuid4() + "\" created=\"" + std::to_string((long long)time(nullptr)) + "\"";
            if (assistant) {
                std::string v = assistantValidation(assistant, body);
                if (!v.empty()) head += " validation=\"" + xmlEscape(v) + "\"";
            }
            gzipPack(head + ">" + body + "</packet>", gz);
            if (gz.size() <= ps->maximumPacketSize || n == 1) break;
            size_t smaller = (size_t)(n * ps->compressionRetryFactor);
            n = smaller < 1 ? 1 : smaller < n ? smaller : n - 1;
        }
        if (gz.size() > ps->maximumPacketSize) errors += "a record does not fit in one packet\n";
        addPacket(gz);
        if (ps->savePacketFile && !dir.empty()) { makeDirs(dir + "/saved"); std::string x; gzipUnpack(gz, x); writeFile(dir + "/saved/" + std::to_string(made) + ".xml", x); }
        start += n;
        ++made;
    }
    records.clear();
    save();
    return made > 0;
}

int UploadManager::upload(S3Settings *s, int timeout, int64_t maxTs, int protocol, unsigned maxCount) {
    if (!s || s->url.empty()) { errors += "no upload settings\n"; failed = true; return -1; }
    std::string url = s->url;
    if (protocol == 0 && url.compare(0, 8, "https://") == 0) url = "http://" + url.substr(8);
    if (protocol == 1 && url.compare(0, 7, "http://") == 0) url = "https://" + url.substr(7);
    DownloadManager dm;
    int sent = 0;
    failed = false;
    for (auto &p : packets()) {
        if ((maxCount && (unsigned)sent >= maxCount) || (maxTs && packetStamp(p.second) > maxTs)) break;
        std::string name = packetAttr(p.second, "id") + ".gz", key = s->key, response;
        size_t f = key.find("${filename}");
        if (f != std::string::npos) key.replace(f, 11, name);
        std::vector<std::pair<std::string, std::string>> fields = {{"key", key}, {"acl", s->acl}, {"Content-Type", s->contentType},
            {"AWSAccessKeyId", s->AWSAccessKeyId}, {"policy", s->policy}, {"signature", s->signature}};
        if (!dm.post(url, timeout, fields, name, p.second, response)) {
            errors += dm.errors;
            failed = true;
            break;
        }
        dropPacket(p.first, true);
        ++sent;
    }
    if (sent) state["tracking\tlastUpload"] = std::to_string((long long)time(nullptr)), save();
    return sent;
}

std::string assistantValidation(IUploadAssistant *a, const std::string &body) {
    return a->validation_cb ? callWithRef(a->validation_cb, body) : "";
}

typedef UploadManager UM;
API void *CSharp_new_UploadManager__SWIG_0(BOOL32 memory) {
    if (memory) return new UM("", false);
    return new UM(setting("tracking.dir", std::string(getenv("HOME") ? getenv("HOME") : "/tmp") + "/.config/tonopahclient/tracking"), false);
}
API void *CSharp_new_UploadManager__SWIG_1() { return CSharp_new_UploadManager__SWIG_0(0); }
API void *CSharp_new_UploadManager__SWIG_2(const WC *dir) { return new UM(U8(dir), false); }
API void *CSharp_new_UploadManager__SWIG_3(const WC *dir, BOOL32 t) { return new UM(U8(dir), t); }
API void CSharp_delete_UploadManager(UM *p) { delete p; }
API void *CSharp_UploadManager_createSession(UM *p, SessionParameters *params) {
    TrackingSession s{uuid4(), (int64_t)time(nullptr)};
    if (params) s.params = *params;
    p->sessions.push_back(s);
    p->save();
    return new TrackingSession(s);
}
API void *CSharp_UploadManager_findSessionByID(UM *p, const WC *id) {
    for (auto &s : p->sessions) if (s.id == U8(id)) return new TrackingSession(s);
    return new TrackingSession;
}
static void *findSessions(UM *p, SessionParameters *filter, TimeStamp *from, TimeStamp *to) {
    auto *l = new TrackingSessionList;
    for (auto &s : p->sessions) {
        bool ok = (!from || s.created >= from->t) && (!to || !to->t || s.created <= to->t);
        if (filter) for (auto &kv : filter->m) ok = ok && s.params.m.count(kv.first) && s.params.m[kv.first] == kv.second;
        if (ok) l->v.push_back(s);
    }
    return l;
}
API void *CSharp_UploadManager_findSessions__SWIG_0(UM *p, SessionParameters *f, TimeStamp *a, TimeStamp *b) { return findSessions(p, f, a, b); }
API void *CSharp_UploadManager_findSessions__SWIG_1(UM *p, SessionParameters *f, TimeStamp *a) { return findSessions(p, f, a, nullptr); }
API void *CSharp_UploadManager_findSessions__SWIG_2(UM *p, SessionParameters *f) { return findSessions(p, f, nullptr, nullptr); }
API void *CSharp_UploadManager_findSessions__SWIG_3(UM *p, TimeStamp *a, TimeStamp *b) { return findSessions(p, nullptr, a, b); }
API void *CSharp_UploadManager_findSessions__SWIG_4(UM *p, TimeStamp *a) { return findSessions(p, nullptr, a, nullptr); }
API void *CSharp_UploadManager_findSessions__SWIG_5(UM *p) { return findSessions(p, nullptr, nullptr, nullptr); }
API void CSharp_UploadManager_setActiveSessionID(UM *p, const WC *id) { p->active = U8(id); }
API void *CSharp_UploadManager_getActiveSessionID(UM *p) { return S(p->active); }
API BOOL32 CSharp_UploadManager_cacheRecord__SWIG_0(UM *p, void *) { p->errors += "XML elements are not available here\n"; return 0; }
API BOOL32 CSharp_UploadManager_cacheRecord__SWIG_2(UM *p, int64_t utc, const WC *xml) {
    std::string x = U8(xml);
    if (x.empty() || x[0] != '<') { p->errors += "a record must be XML\n"; return 0; }
    p->records.push_back({utc, p->active, x});
    return p->save();
}
API BOOL32 CSharp_UploadManager_cacheRecord__SWIG_1(UM *p, const WC *xml) { return CSharp_UploadManager_cacheRecord__SWIG_2(p, (int64_t)time(nullptr), xml); }
API int CSharp_UploadManager_getCachedSize(UM *p) {
    size_t n = 0;
    for (auto &r : p->records) n += r.xml.size();
    return (int)n;
}
API BOOL32 CSharp_UploadManager_uploadFailed(UM *p) { return p->failed; }
API int64_t CSharp_UploadManager_getOldestCachedStamp(UM *p) {
    int64_t o = 0;
    for (auto &r : p->records) if (!o || r.utc < o) o = r.utc;
    return o;
}
API void *CSharp_UploadManager_getManagedStateValue(UM *p, const WC *c, const WC *k) {
    auto it = p->state.find(U8(c) + "\t" + U8(k));
    return S(it == p->state.end() ? "" : it->second);
}
API BOOL32 CSharp_UploadManager_setManagedStateValue(UM *p, const WC *c, const WC *k, const WC *v) {
    p->state[U8(c) + "\t" + U8(k)] = U8(v);
    return p->save();
}
API BOOL32 CSharp_UploadManager_packetizeCache(UM *p, void *g, PacketizeSettings *s) { return p->packetize(g, s); }
/* internal records are the client's own bookkeeping, <internal .../> */
API BOOL32 CSharp_UploadManager_doesCacheContainNonInternalRecords(UM *p) {
    for (auto &r : p->records) if (r.xml.compare(0, 9, "<internal") != 0) return 1;
    return 0;
}
API int CSharp_UploadManager_uploadPackets__SWIG_0(UM *p, S3Settings *s, int t) { return p->upload(s, t, 0, -1, 0); }
API int CSharp_UploadManager_uploadPackets__SWIG_1(UM *p, S3Settings *s, int t, int64_t m) { return p->upload(s, t, m, -1, 0); }
API int CSharp_UploadManager_uploadPacketsMax__SWIG_0(UM *p, S3Settings *s, int t, int64_t m, int proto, unsigned n) { return p->upload(s, t, m, proto, n); }
API int CSharp_UploadManager_uploadPacketsMax__SWIG_1(UM *p, S3Settings *s, int t, int64_t m, int proto) { return p->upload(s, t, m, proto, 0); }
static int writePackets(UM *p, const std::string &dir, int64_t maxTs) {
    makeDirs(dir);
    int n = 0;
    for (auto &k : p->packets()) {
        if (maxTs && UM::packetStamp(k.second) > maxTs) break;
        if (!writeFile(dir + "/" + std::to_string(k.first) + ".gz", k.second)) { p->errors += "cannot write to " + dir + "\n"; return -1; }
        p->dropPacket(k.first, false);
        ++n;
    }
    return n;
}
API int CSharp_UploadManager_writePackets__SWIG_0(UM *p, S3Settings *, const WC *d) { return writePackets(p, U8(d), 0); }
API int CSharp_UploadManager_writePackets__SWIG_1(UM *p, S3Settings *, const WC *d, int64_t m) { return writePackets(p, U8(d), m); }
/* a packet file written by writePackets comes back into the packet store */
API BOOL32 CSharp_UploadManager_import(UM *p, const WC *file) {
    std::string gz, x;
    if (!readFile(U8(file), gz) || !gzipUnpack(gz, x) || xmlElements(x, "packet").empty()) { p->errors += U8(file) + " is not a packet\n"; return 0; }
    p->addPacket(gz);
    return 1;
}
API BOOL32 CSharp_UploadManager_cleanupArchive(UM *p) { if (!p->dir.empty()) removeTree(p->dir + "/archive"); return 1; }
API BOOL32 CSharp_UploadManager_overflowProtectCache(UM *p, unsigned maxSize, unsigned maxCount) {
    bool dropped = false;
    while (!p->records.empty() && (p->records.size() > maxCount || (unsigned)CSharp_UploadManager_getCachedSize(p) > maxSize)) {
        p->records.erase(p->records.begin());
        dropped = true;
    }
    if (dropped) p->save();
    return dropped;
}
API BOOL32 CSharp_UploadManager_overflowProtectPackets(UM *p, unsigned maxCount) {
    auto all = p->packets();
    bool dropped = false;
    for (auto it = all.begin(); all.size() > maxCount && it != all.end(); it = all.erase(it)) { p->dropPacket(it->first, false); dropped = true; }
    return dropped;
}
API void CSharp_UploadManager_setAssistant(UM *p, IUploadAssistant *a) { p->assistant = a; }
API BOOL32 CSharp_UploadManager_extractPacketGz(UM *p, int id, const WC *file) {
    auto all = p->packets();
    std::string x;
    return all.count(id) && gzipUnpack(all[id], x) && writeFile(U8(file), x);
}
API int CSharp_UploadManager_extractAllPayloadsToFolder(UM *p, const WC *folder) {
    makeDirs(U8(folder));
    int n = 0;
    for (auto &k : p->packets()) {
        std::string x;
        if (gzipUnpack(k.second, x) && writeFile(U8(folder) + "/" + std::to_string(k.first) + ".xml", x)) ++n;
    }
    return n;
}
API void *CSharp_UploadManager_getInfoString(UM *p) {
    return S("records=" + std::to_string(p->records.size()) + " bytes=" + std::to_string(CSharp_UploadManager_getCachedSize(p)) +
             " packets=" + std::to_string(p->packets().size()) + " sessions=" + std::to_string(p->sessions.size()) +
             (p->dir.empty() ? " memory" : " dir=" + p->dir));
}
API void CSharp_UploadManager_clearTransientDbFlag(UM *p) { p->transient = false; }

extern "C" BOOL32 CSharp_S3Settings_importPolicyXml(S3Settings *, const WC *);

/* ---- tracking manager: settings tracking.policy.url (the signed upload policy), tracking.upload.timeout (ms),
   tracking.upload.interval (seconds, default a day), tracking.qa ("true") ---- */
struct TrackingManager { std::unique_ptr<UM> owned; UM &um; bool uploadedNow = false; };
API void *CSharp_new_TrackingManager__SWIG_0(BOOL32 memory) {
    UM *u = (UM *)CSharp_new_UploadManager__SWIG_0(memory);
    return new TrackingManager{std::unique_ptr<UM>(u), *u};
}
API void *CSharp_new_TrackingManager__SWIG_1() { return CSharp_new_TrackingManager__SWIG_0(0); }
API void *CSharp_new_TrackingManager__SWIG_2(const WC *dir) { UM *u = new UM(U8(dir), false);
    return new TrackingManager{std::unique_ptr<UM>(u), *u}; }
API void *CSharp_new_TrackingManager__SWIG_3(const WC *dir, BOOL32 t) { UM *u = new UM(U8(dir), t);
    return new TrackingManager{std::unique_ptr<UM>(u), *u}; }
API void CSharp_delete_TrackingManager(TrackingManager *p) { delete p; }
API BOOL32 CSharp_TrackingManager_packetize(TrackingManager *p, void *g) { return p->um.packetize(g, nullptr); }
static int policyUpload(TrackingManager *p, CryptographicValidationUtility *v, int64_t maxTs, unsigned maxCount) {
    std::string url = setting("tracking.policy.url"), xml;
    DownloadManager dm;
    S3Settings s;
    if (url.empty() || !dm.get(url, 0, &xml, nullptr, nullptr)) { p->um.errors += "no upload policy: " + dm.errors; p->um.failed = true; return -1; }
    if (v && !v->verifyXml(xml)) { p->um.errors += "the upload policy's signature does not verify\n"; p->um.failed = true; return -1; }
    if (!CSharp_S3Settings_importPolicyXml(&s, U16(xml).c_str())) { p->um.errors += "the upload policy names no URL\n"; p->um.failed = true; return -1; }
    int n = p->um.upload(&s, std::stoi(setting("tracking.upload.timeout", "30000")), maxTs, -1, maxCount);
    p->uploadedNow = n > 0;
    return n;
}
API int CSharp_TrackingManager_packetizeAndUpload__SWIG_0(TrackingManager *p, void *g) { p->um.packetize(g, nullptr); return policyUpload(p, nullptr, 0, 0); }
API int CSharp_TrackingManager_packetizeAndUpload__SWIG_1(TrackingManager *p, void *g, CryptographicValidationUtility *v) { p->um.packetize(g, nullptr); return policyUpload(p, v, 0, 0); }
API int CSharp_TrackingManager_packetizeAndUpload__SWIG_2(TrackingManager *p, void *g, CryptographicValidationUtility *v, int64_t m) { p->um.packetize(g, nullptr); return policyUpload(p, v, m, 0); }
API int CSharp_TrackingManager_packetizeAndWrite__SWIG_0(TrackingManager *p, void *g, const WC *d) { p->um.packetize(g, nullptr); return writePackets(&p->um, U8(d), 0); }
API int CSharp_TrackingManager_packetizeAndWrite__SWIG_1(TrackingManager *p, void *g, const WC *d, int64_t m) { p->um.packetize(g, nullptr); return writePackets(&p->um, U8(d), m); }
API BOOL32 CSharp_TrackingManager_import(TrackingManager *p, const WC *f) { return CSharp_UploadManager_import(&p->um, f); }
API BOOL32 CSharp_TrackingManager_uploadFailed(TrackingManager *p) { return p->um.failed; }
API BOOL32 CSharp_TrackingManager_uploadSucceeded(TrackingManager *p) { return p->uploadedNow && !p->um.failed; }
API void *CSharp_TrackingManager_uploadManager(TrackingManager *p) { return &p->um; }
API BOOL32 CSharp_TrackingManager_hasUploadedData(TrackingManager *p) { return p->um.state.count("tracking\tlastUpload"); }
API BOOL32 CSharp_TrackingManager_isQaMode(TrackingManager *) { return setting("tracking.qa") == "true"; }
API BOOL32 CSharp_TrackingManager_shouldUploadDataNow(TrackingManager *p) {
    if (p->um.records.empty() && p->um.packets().empty()) return 0;
    auto it = p->um.state.find("tracking\tlastUpload");
    long long last = it == p->um.state.end() ? 0 : std::stoll(it->second);
    return time(nullptr) - last >= std::stoll(setting("tracking.upload.interval", "86400"));
}
API void *CSharp_TrackingManager_getSystemId(TrackingManager *p) {
    std::string &id = p->um.state["tracking\tsystemId"];
    if (id.empty()) { id = uuid4(); p->um.save(); }
    return S(id);
}
API int CSharp_TrackingManager_uploadSinglePacket(TrackingManager *p, CryptographicValidationUtility *v) { return policyUpload(p, v, 0, 1); }
