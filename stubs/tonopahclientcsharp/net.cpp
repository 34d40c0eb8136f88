/* Stand-in for the native Tonopah client library (tonopahclientcsharp.dll): downloads (libcurl), signature and
   hash checks (OpenSSL, RSA with SHA-512), proxy:// resolution, targeting, the add-on payload downloader with its
   zip extraction (zlib), network proxy choice and the local system and repair-tip XML.
   Signed XML, as served by stubs/tonopahserver: the document carries <Signature>base64</Signature> as the last
   child of its root; the signature is RSA PKCS#1 v1.5 over SHA-512 of the UTF-8 document without that element.
   A proxy document: <proxy><match property="name" value="v">url</match>...<default>url</default></proxy>; a URL
   may hold {name} tokens, filled from the property provider. A master manifest: <manifest><payload uuid type
   state api hash url>[<targeting>...</targeting>]</payload>...</manifest>, hash = SHA-512 hex of the zip.
   Targeting: <targeting><property name="n" value="v"/>...</targeting>, every property must match. */
#include "tonopah.h"
#include <curl/curl.h>
#include <openssl/evp.h>
#include <openssl/pem.h>
#include <openssl/rsa.h>
#include <zlib.h>
#include <sys/utsname.h>
#include <sys/sysinfo.h>
#include <unistd.h>
#include <algorithm>
#include <cstring>
#include <filesystem>

/* ---- network settings ---- */
static int proxyMode = 2;  /* 0 manual, 1 direct, 2 system (curl's own environment lookup) */
static std::string proxyServer, proxyUser;
struct NetworkSettings {};
API void *CSharp_new_NetworkSettings__SWIG_0() { return new NetworkSettings; }
API void *CSharp_new_NetworkSettings__SWIG_1(NetworkSettings *) { return new NetworkSettings; }
API void CSharp_delete_NetworkSettings(NetworkSettings *p) { delete p; }
API void CSharp_NetworkSettings_useManualProxy(const WC *server, int port, const WC *user, const WC *password) {
    proxyMode = 0;
    proxyServer = U8(server) + ":" + std::to_string(port);
    proxyUser = U8(user).empty() ? "" : U8(user) + ":" + U8(password);
}
API void CSharp_NetworkSettings_useDirectConnection() { proxyMode = 1; }
API void CSharp_NetworkSettings_useSystemProxy() { proxyMode = 2; }

/* ---- HTTP ---- */
namespace {
struct Sink { std::string *body; FILE *f; IDownloadObserver *obs; };
size_t onData(char *p, size_t s, size_t n, void *ud) {
    Sink *k = (Sink *)ud;
    if (k->f) return fwrite(p, s, n, k->f) * s;
    k->body->append(p, s * n);
    return s * n;
}
int onProgress(void *ud, curl_off_t total, curl_off_t now, curl_off_t, curl_off_t) {
    IDownloadObserver *o = ((Sink *)ud)->obs;
    return o && o->progress_cb ? o->progress_cb((double)total, (double)now) : 0;
}
CURL *open(const std::string &url, long timeoutMs) {
    static bool init = curl_global_init(CURL_GLOBAL_DEFAULT) == CURLE_OK;
    (void)init;
    CURL *c = curl_easy_init();
    curl_easy_setopt(c, CURLOPT_URL, url.c_str());
    curl_easy_setopt(c, CURLOPT_FOLLOWLOCATION, 1L);
    curl_easy_setopt(c, CURLOPT_NOSIGNAL, 1L);
    if (timeoutMs > 0) curl_easy_setopt(c, CURLOPT_TIMEOUT_MS, timeoutMs);
    if (proxyMode == 0) {
        curl_easy_setopt(c, CURLOPT_PROXY, proxyServer.c_str());
        if (!proxyUser.empty()) curl_easy_setopt(c, CURLOPT_PROXYUSERPWD, proxyUser.c_str());
    } else if (proxyMode == 1) curl_easy_setopt(c, CURLOPT_PROXY, "");
    return c;
}
bool finish(CURL *c, CURLcode rc, std::string &errors, const std::string &url) {
    long code = 0;
    curl_easy_getinfo(c, CURLINFO_RESPONSE_CODE, &code);
    if (rc != CURLE_OK) errors += url + ": " + curl_easy_strerror(rc) + "\n";
    else if (code >= 400) errors += url + ": HTTP " + std::to_string(code) + "\n";
    return rc == CURLE_OK && code < 400;
}
}

bool DownloadManager::get(const std::string &url, long timeoutMs, std::string *body, FILE *f, IDownloadObserver *obs) {
    CURL *c = open(url, timeoutMs);
    Sink k{body, f, obs};
    curl_easy_setopt(c, CURLOPT_WRITEFUNCTION, onData);
    curl_easy_setopt(c, CURLOPT_WRITEDATA, &k);
    curl_easy_setopt(c, CURLOPT_XFERINFOFUNCTION, onProgress);
    curl_easy_setopt(c, CURLOPT_XFERINFODATA, &k);
    curl_easy_setopt(c, CURLOPT_NOPROGRESS, obs && obs->progress_cb ? 0L : 1L);
    CURLcode rc = curl_easy_perform(c);
    bool ok = finish(c, rc, errors, url);
    char *s = nullptr;
    if (obs && obs->contentType_cb && curl_easy_getinfo(c, CURLINFO_CONTENT_TYPE, &s) == CURLE_OK && s) obs->contentType_cb(S(s));
    if (obs && obs->effectiveUrl_cb && curl_easy_getinfo(c, CURLINFO_EFFECTIVE_URL, &s) == CURLE_OK && s) obs->effectiveUrl_cb(S(s));
    curl_easy_cleanup(c);
    result = !ok ? 2 : body && body->empty() ? 3 : 1;
    return ok;
}

bool DownloadManager::post(const std::string &url, long timeoutMs, const std::vector<std::pair<std::string, std::string>> &fields,
                           const std::string &fileName, const std::string &fileData, std::string &response) {
    CURL *c = open(url, timeoutMs);
    curl_mime *form = curl_mime_init(c);
    for (auto &f : fields) {
        curl_mimepart *p = curl_mime_addpart(form);
        curl_mime_name(p, f.first.c_str());
        curl_mime_data(p, f.second.c_str(), CURL_ZERO_TERMINATED);
    }
    curl_mimepart *p = curl_mime_addpart(form);
    curl_mime_name(p, "file");
    curl_mime_filename(p, fileName.c_str());
    curl_mime_type(p, "application/x-gzip");
    curl_mime_data(p, fileData.data(), fileData.size());
    Sink k{&response, nullptr, nullptr};
    curl_easy_setopt(c, CURLOPT_MIMEPOST, form);
    curl_easy_setopt(c, CURLOPT_WRITEFUNCTION, onData);
    curl_easy_setopt(c, CURLOPT_WRITEDATA, &k);
    bool ok = finish(c, curl_easy_perform(c), errors, url);
    curl_mime_free(form);
    curl_easy_cleanup(c);
    result = ok ? 1 : 2;
    return ok;
}

API void *CSharp_new_DownloadManager() { return new DownloadManager; }
API void CSharp_delete_DownloadManager(DownloadManager *p) { delete p; }
API BOOL32 CSharp_DownloadManager_downloadToFile(DownloadManager *p, IDownloadObserver *obs, const WC *url, const WC *path) {
    FILE *f = fopen(U8(path).c_str(), "wb");
    if (!f) { p->errors += "cannot write " + U8(path) + "\n"; p->result = 2; return 0; }
    bool ok = p->get(U8(url), 0, nullptr, f, obs);
    fclose(f);
    return ok;
}
API void *CSharp_DownloadManager_downloadToString__SWIG_0(DownloadManager *p, const WC *url, unsigned timeout) {
    std::string body;
    p->get(U8(url), timeout, &body, nullptr, nullptr);
    return S(body);
}
API void *CSharp_DownloadManager_downloadToString__SWIG_1(DownloadManager *p, const WC *url) { return CSharp_DownloadManager_downloadToString__SWIG_0(p, url, 0); }
/* the downloaded document when its signature holds, else empty text with lastResult CRYPTOGRAPHYERROR */
static std::string validatedXml(DownloadManager *p, CryptographicValidationUtility *v, const std::string &url, long timeout) {
    std::string body;
    if (!p->get(url, timeout, &body, nullptr, nullptr) || body.empty()) return "";
    if (!v || !v->verifyXml(body)) {
        p->errors += url + ": the signature does not verify" + (v ? ": " + v->errors : "") + "\n";
        p->result = 4;
        return "";
    }
    return body;
}
API void *CSharp_DownloadManager_downloadAndValidateXml__SWIG_0(DownloadManager *p, CryptographicValidationUtility *v, const WC *url, unsigned t) { return S(validatedXml(p, v, U8(url), t)); }
API void *CSharp_DownloadManager_downloadAndValidateXml__SWIG_1(DownloadManager *p, CryptographicValidationUtility *v, const WC *url) { return S(validatedXml(p, v, U8(url), 0)); }
API void *CSharp_DownloadManager_downloadAndValidateXml__SWIG_2(DownloadManager *p, CryptographicValidationUtility *v, const WC *url, void *, unsigned t) { return S(validatedXml(p, v, U8(url), t)); }
API void *CSharp_DownloadManager_downloadAndValidateXml__SWIG_3(DownloadManager *p, CryptographicValidationUtility *v, const WC *url, void *) { return S(validatedXml(p, v, U8(url), 0)); }
API int CSharp_DownloadManager_lastResult(DownloadManager *p) { return p->result; }
API void *CSharp_DownloadManager_getErrors(DownloadManager *p) { return S(p->errors); }
API void CSharp_DownloadManager_clearErrors(DownloadManager *p) { p->errors.clear(); }

/* ---- signatures and hashes ---- */
static std::string digest512(const std::string &data) {
    unsigned char md[64];
    unsigned n = 0;
    EVP_Digest(data.data(), data.size(), md, &n, EVP_sha512(), nullptr);
    return std::string((char *)md, n);
}
static std::string hex(const std::string &bin) {
    static const char *d = "0123456789abcdef";
    std::string o;
    for (unsigned char c : bin) { o += d[c >> 4]; o += d[c & 15]; }
    return o;
}
static bool unhex(const std::string &h, std::string &out) {
    out.clear();
    if (h.size() % 2) return false;
    for (size_t i = 0; i < h.size(); i += 2) {
        int v = 0;
        for (int k = 0; k < 2; ++k) {
            char c = tolower(h[i + k]);
            if (!isxdigit((unsigned char)c)) return false;
            v = v * 16 + (isdigit((unsigned char)c) ? c - '0' : c - 'a' + 10);
        }
        out += (char)v;
    }
    return true;
}
std::string sha512Hex(const std::string &data) { return hex(digest512(data)); }

static EVP_PKEY *pemKey(const std::string &pem) {
    BIO *b = BIO_new_mem_buf(pem.data(), (int)pem.size());
    EVP_PKEY *k = PEM_read_bio_PUBKEY(b, nullptr, nullptr, nullptr);
    if (!k) {
        BIO_reset(b);
        RSA *r = PEM_read_bio_RSAPublicKey(b, nullptr, nullptr, nullptr);
        if (r) { k = EVP_PKEY_new(); EVP_PKEY_assign_RSA(k, r); }
    }
    BIO_free(b);
    return k;
}
static bool verify(EVP_PKEY *key, const std::string &data, const std::string &sig) {
    if (!key) return false;
    EVP_MD_CTX *c = EVP_MD_CTX_new();
    bool ok = EVP_DigestVerifyInit(c, nullptr, EVP_sha512(), nullptr, key) == 1 &&
              EVP_DigestVerify(c, (const unsigned char *)sig.data(), sig.size(), (const unsigned char *)data.data(), data.size()) == 1;
    EVP_MD_CTX_free(c);
    return ok;
}
static std::string unbase64(std::string s) {
    s.erase(std::remove_if(s.begin(), s.end(), [](char c) { return isspace((unsigned char)c); }), s.end());
    std::string out(s.size() * 3 / 4 + 3, '\0');
    int n = EVP_DecodeBlock((unsigned char *)&out[0], (const unsigned char *)s.data(), (int)s.size());
    if (n < 0) return "";
    out.resize(n - (s.size() > 1 && s[s.size() - 1] == '=') - (s.size() > 2 && s[s.size() - 2] == '='));
    return out;
}
/* splits a signed document into the signed text and the signature */
static bool splitSigned(const std::string &xml, std::string &data, std::string &sig) {
    size_t a = xml.rfind("<Signature>"), b = xml.rfind("</Signature>");
    if (a == std::string::npos || b == std::string::npos || b < a) return false;
    sig = unbase64(xml.substr(a + 11, b - a - 11));
    data = xml.substr(0, a) + xml.substr(b + 12);
    return !sig.empty();
}
static bool verifyWith(EVP_PKEY *key, const std::string &xml, std::string &errors) {
    std::string data, sig;
    if (!key) { errors += "no public key loaded\n"; return false; }
    if (!splitSigned(xml, data, sig)) { errors += "the document carries no signature\n"; return false; }
    if (!verify(key, data, sig)) { errors += "the signature does not match the document\n"; return false; }
    return true;
}
bool CryptographicValidationUtility::verifyXml(const std::string &xml) { return verifyWith((EVP_PKEY *)key, xml, errors); }
CryptographicValidationUtility::~CryptographicValidationUtility() { EVP_PKEY_free((EVP_PKEY *)key); }

typedef CryptographicValidationUtility CVU;
static BOOL32 setKey(CVU *p, EVP_PKEY *k) {
    if (!k) { p->errors += "the public key cannot be read\n"; return 0; }
    EVP_PKEY_free((EVP_PKEY *)p->key);
    p->key = k;
    return 1;
}
static bool sha512Only(CVU *p, int alg) {
    if (alg != 0) p->errors += "unknown hash algorithm " + std::to_string(alg) + "\n";
    return alg == 0;
}
/* A protected key document, <protectedKey><key>PEM</key><Signature/></protectedKey>, carries the public key signed
   by a certificate of the named store. A store here is a folder of PEM certificates: the setting
   certstore.<name>, else the name itself. */
static BOOL32 loadProtected(CVU *p, const std::string &store, const std::string &xml, void *certNameRef) {
    std::string dir = setting("certstore." + store, store);
    std::error_code e;
    for (auto &f : std::filesystem::directory_iterator(dir, e)) {
        std::string pem;
        if (!readFile(f.path().string(), pem)) continue;
        BIO *b = BIO_new_mem_buf(pem.data(), (int)pem.size());
        X509 *cert = PEM_read_bio_X509(b, nullptr, nullptr, nullptr);
        BIO_free(b);
        EVP_PKEY *certKey = cert ? X509_get_pubkey(cert) : pemKey(pem);
        std::string ignored;
        bool ok = verifyWith(certKey, xml, ignored);
        EVP_PKEY_free(certKey);
        X509_free(cert);
        if (ok) {
            setRef(certNameRef, f.path().stem().string());
            return setKey(p, pemKey(xmlText(xml, "key")));
        }
    }
    p->errors += "no certificate of store " + store + " signs the protected key\n";
    return 0;
}
API void *CSharp_new_CryptographicValidationUtility() { return new CVU; }
API void CSharp_delete_CryptographicValidationUtility(CVU *p) { delete p; }
API BOOL32 CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_0(CVU *p, const WC *s, const WC *x, int alg) { return sha512Only(p, alg) && loadProtected(p, U8(s), U8(x), nullptr); }
API BOOL32 CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_1(CVU *p, const WC *s, const WC *x) { return loadProtected(p, U8(s), U8(x), nullptr); }
API BOOL32 CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_2(CVU *p, const WC *s, const WC *x, void *r, int alg) { return sha512Only(p, alg) && loadProtected(p, U8(s), U8(x), r); }
API BOOL32 CSharp_CryptographicValidationUtility_LoadProtectedPublicKey__SWIG_3(CVU *p, const WC *s, const WC *x, void *r) { return loadProtected(p, U8(s), U8(x), r); }
API BOOL32 CSharp_CryptographicValidationUtility_LoadProtectedPublicKeyFromPem(CVU *p, const WC *xml, const WC *pemFile) {
    std::string pem, x = U8(xml);
    if (!readFile(U8(pemFile), pem)) { p->errors += "cannot read " + U8(pemFile) + "\n"; return 0; }
    EVP_PKEY *signer = pemKey(pem);
    bool ok = verifyWith(signer, x, p->errors);
    EVP_PKEY_free(signer);
    return ok && setKey(p, pemKey(xmlText(x, "key")));
}
API BOOL32 CSharp_CryptographicValidationUtility_LoadPublicKeyFromPem(CVU *p, const WC *pem) { return setKey(p, pemKey(U8(pem))); }
API BOOL32 CSharp_CryptographicValidationUtility_LoadPublicKeyFromDer(CVU *p, void *) { p->errors += "byte buffers are not available here\n"; return 0; }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_0(CVU *p, const WC *x, int alg) { return sha512Only(p, alg) && p->verifyXml(U8(x)); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_1(CVU *p, const WC *x) { return p->verifyXml(U8(x)); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_2(CVU *p, void *, const WC *x, int alg) { return sha512Only(p, alg) && p->verifyXml(U8(x)); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyXmlSignature__SWIG_3(CVU *p, void *, const WC *x) { return p->verifyXml(U8(x)); }
static BOOL32 fileSignature(CVU *p, const std::string &path, const std::string &sig) {
    std::string data;
    if (!readFile(path, data)) { p->errors += "cannot read " + path + "\n"; return 0; }
    if (!verify((EVP_PKEY *)p->key, data, sig)) { p->errors += path + ": the signature does not match\n"; return 0; }
    return 1;
}
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_0(CVU *p, const WC *f, unsigned char *s, unsigned n, int alg) { return s && sha512Only(p, alg) && fileSignature(p, U8(f), std::string((char *)s, n)); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_1(CVU *p, const WC *f, unsigned char *s, unsigned n) { return s && fileSignature(p, U8(f), std::string((char *)s, n)); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_2(CVU *p, const WC *f, const WC *h, int alg) {
    std::string sig;
    return sha512Only(p, alg) && unhex(U8(h), sig) && fileSignature(p, U8(f), sig);
}
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_3(CVU *p, const WC *f, const WC *h) { return CSharp_CryptographicValidationUtility_VerifyFileSignature__SWIG_2(p, f, h, 0); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifySignature__SWIG_0(CVU *p, unsigned char *d, unsigned dn, unsigned char *s, unsigned sn, int alg) {
    return d && s && sha512Only(p, alg) && verify((EVP_PKEY *)p->key, std::string((char *)d, dn), std::string((char *)s, sn));
}
API BOOL32 CSharp_CryptographicValidationUtility_VerifySignature__SWIG_1(CVU *p, unsigned char *d, unsigned dn, unsigned char *s, unsigned sn) { return CSharp_CryptographicValidationUtility_VerifySignature__SWIG_0(p, d, dn, s, sn, 0); }
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileHash__SWIG_0(CVU *p, const WC *f, unsigned char *h, unsigned n, int alg) {
    std::string data;
    if (!h || !sha512Only(p, alg) || !readFile(U8(f), data)) return 0;
    return digest512(data) == std::string((char *)h, n);
}
API BOOL32 CSharp_CryptographicValidationUtility_VerifyFileHash__SWIG_1(CVU *p, const WC *f, unsigned char *h, unsigned n) { return CSharp_CryptographicValidationUtility_VerifyFileHash__SWIG_0(p, f, h, n, 0); }
API BOOL32 CSharp_CryptographicValidationUtility_hex2bin(CVU *p, const WC *, void *) { p->errors += "byte buffers are not available here\n"; return 0; }
API void *CSharp_CryptographicValidationUtility_getErrors(CVU *p) { return S(p->errors); }
API void CSharp_CryptographicValidationUtility_clearErrors(CVU *p) { p->errors.clear(); }

/* ---- gzip ---- */
static bool zrun(const std::string &in, std::string &out, bool pack, int bits) {
    z_stream z{};
    if ((pack ? deflateInit2(&z, 9, Z_DEFLATED, bits, 8, Z_DEFAULT_STRATEGY) : inflateInit2(&z, bits)) != Z_OK) return false;
    z.next_in = (Bytef *)in.data();
    z.avail_in = in.size();
    out.clear();
    char buf[65536];
    int rc;
    do {
        z.next_out = (Bytef *)buf;
        z.avail_out = sizeof buf;
        rc = pack ? deflate(&z, Z_FINISH) : inflate(&z, Z_NO_FLUSH);
        out.append(buf, sizeof buf - z.avail_out);
    } while (rc == Z_OK);
    pack ? deflateEnd(&z) : inflateEnd(&z);
    return rc == Z_STREAM_END;
}
bool gzipPack(const std::string &in, std::string &out) { return zrun(in, out, true, 16 + MAX_WBITS); }
bool gzipUnpack(const std::string &in, std::string &out) { return zrun(in, out, false, 16 + MAX_WBITS); }

/* extracts every entry of a zip archive below dir, through its central directory */
static bool unzipTo(const std::string &zipPath, const std::string &dir, std::string &errors) {
    std::string z;
    if (!readFile(zipPath, z)) { errors += "cannot read " + zipPath + "\n"; return false; }
    auto u16 = [&](size_t o) { return (unsigned)(unsigned char)z[o] | (unsigned)(unsigned char)z[o + 1] << 8; };
    auto u32 = [&](size_t o) { return u16(o) | u16(o + 2) << 16; };
    size_t end = z.size() >= 22 ? z.size() - 22 : std::string::npos;
    while (end != std::string::npos && end > 0 && u32(end) != 0x06054b50) --end;
    if (end == std::string::npos || u32(end) != 0x06054b50) { errors += zipPath + " is not a zip archive\n"; return false; }
    size_t count = u16(end + 10), at = u32(end + 16);
    makeDirs(dir);
    for (size_t i = 0; i < count; ++i) {
        if (at + 46 > z.size() || u32(at) != 0x02014b50) { errors += zipPath + ": damaged directory\n"; return false; }
        unsigned method = u16(at + 10), csize = u32(at + 20), usize = u32(at + 24), nlen = u16(at + 28);
        size_t local = u32(at + 42);
        std::string name = z.substr(at + 46, nlen);
        at += 46 + nlen + u16(at + 30) + u16(at + 32);
        std::string path = dir + "/" + name;
        if (!name.empty() && name.back() == '/') { makeDirs(path); continue; }
        size_t data = local + 30 + u16(local + 26) + u16(local + 28);
        std::string raw = z.substr(data, csize), content;
        if (method == 0) content = raw;
        else if (method != 8 || !zrun(raw, content, false, -MAX_WBITS) || content.size() != usize) {
            errors += zipPath + ": cannot extract " + name + "\n";
            return false;
        }
        makeDirs(path.substr(0, path.find_last_of('/')));
        if (!writeFile(path, content)) { errors += "cannot write " + path + "\n"; return false; }
    }
    return true;
}

/* ---- system facts, targeting and proxy documents ---- */
static std::map<std::string, std::string> smbios;  /* from loadSmbiosTable */
static std::string systemProperty(const std::string &name) {
    struct utsname u;
    uname(&u);
    if (name == "os.name") return u.sysname;
    if (name == "os.release") return u.release;
    if (name == "os.machine") return u.machine;
    if (name == "hostname") return u.nodename;
    if (name.compare(0, 7, "smbios.") == 0) {
        if (smbios.count(name)) return smbios[name];
        std::string v, file = name == "smbios.manufacturer" ? "sys_vendor" : name == "smbios.product" ? "product_name" : "";
        if (!file.empty() && readFile("/sys/class/dmi/id/" + file, v) && !v.empty() && v.back() == '\n') v.pop_back();
        return v;
    }
    return "";
}
static std::string property(ICustomPropertyProvider *provider, const std::string &name) {
    std::string v;
    if (provider && provider->getProperty(name, v)) return v;
    return systemProperty(name);
}
static std::string substitute(std::string url, ICustomPropertyProvider *provider) {
    for (size_t a; (a = url.find('{')) != std::string::npos;) {
        size_t b = url.find('}', a);
        if (b == std::string::npos) break;
        url.replace(a, b - a + 1, property(provider, url.substr(a + 1, b - a - 1)));
    }
    return url;
}
/* 0 Unknown (not a targeting document), 1 Targeted, 2 NotTargeted */
static int evaluateTargeting(const std::string &xml, ICustomPropertyProvider *provider, std::string &log) {
    if (xmlElements(xml, "targeting").empty()) { log += "no targeting element\n"; return 0; }
    int state = 1;
    for (auto &p : xmlElements(xml, "property")) {
        std::string name = xmlAttr(p, "property", "name"), want = xmlAttr(p, "property", "value"), have = property(provider, name);
        bool ok = have == want;
        log += name + ": " + have + (ok ? " == " : " != ") + want + "\n";
        if (!ok) state = 2;
    }
    return state;
}
/* the URL a proxy document chooses; result 0 on a match, else a UrlProxyAgentResult code */
static std::string evaluateProxy(const std::string &xml, ICustomPropertyProvider *provider, int &result) {
    if (xmlElements(xml, "proxy").empty()) { result = 1005; return ""; }
    for (auto &m : xmlElements(xml, "match")) {
        std::string name = xmlAttr(m, "match", "property");
        if (name.empty()) { result = 1006; return ""; }
        if (property(provider, name) == xmlAttr(m, "match", "value")) { result = 0; return substitute(xmlText(m, "match"), provider); }
    }
    if (xmlElements(xml, "default").empty()) { result = 1007; return ""; }
    result = 1008;
    return substitute(xmlText(xml, "default"), provider);
}

struct TargetingEvaluator { ICustomPropertyProvider *provider; };
API void *CSharp_new_TargetingEvaluator__SWIG_0(BOOL32, ICustomPropertyProvider *p) { return new TargetingEvaluator{p}; }
API void *CSharp_new_TargetingEvaluator__SWIG_1(BOOL32) { return new TargetingEvaluator{nullptr}; }
API void CSharp_delete_TargetingEvaluator(TargetingEvaluator *p) { delete p; }
API int CSharp_TargetingEvaluator_evaluateXML__SWIG_0(TargetingEvaluator *p, const WC *x) { std::string log; return evaluateTargeting(U8(x), p->provider, log); }
API int CSharp_TargetingEvaluator_evaluateXML__SWIG_1(TargetingEvaluator *p, const WC *x, void *ref) {
    std::string log;
    int s = evaluateTargeting(U8(x), p->provider, log);
    setRef(ref, log);
    return s;
}
/* a raw SMBIOS table (as /sys/firmware/dmi/tables/DMI): the system information structure (type 1) gives the
   manufacturer, product, version and serial number */
API BOOL32 CSharp_TargetingEvaluator_loadSmbiosTable(TargetingEvaluator *, const WC *path) {
    std::string t;
    if (!readFile(U8(path), t)) return 0;
    for (size_t at = 0; at + 4 <= t.size();) {
        unsigned type = (unsigned char)t[at], len = (unsigned char)t[at + 1];
        std::vector<std::string> strs;
        size_t s = at + len;
        while (s < t.size() && t[s]) { strs.push_back(t.c_str() + s); s += strs.back().size() + 1; }
        if (type == 1 && len >= 8) {
            const char *names[] = {"smbios.manufacturer", "smbios.product", "smbios.version", "smbios.serial"};
            for (int k = 0; k < 4; ++k) {
                unsigned idx = (unsigned char)t[at + 4 + k];
                smbios[names[k]] = idx && idx <= strs.size() ? strs[idx - 1] : "";
            }
            return 1;
        }
        if (type == 127) break;
        at = s + (strs.empty() ? 2 : 1);
    }
    return 0;
}

struct UrlProxyAgent { std::string base; ICustomPropertyProvider *provider; int result = 1999; DownloadManager dm; };
static std::string uuidToUrl(UrlProxyAgent *p, CVU *v, const std::string &uuid, long timeout) {
    std::string url = p->base + (p->base.empty() || p->base.back() == '/' ? "" : "/") + uuid;
    std::string xml = validatedXml(&p->dm, v, url, timeout);
    if (xml.empty()) { p->result = 1999; return ""; }
    std::string target = evaluateProxy(xml, p->provider, p->result);
    if (target.empty()) p->dm.errors += uuid + ": no URL (result " + std::to_string(p->result) + ")\n";
    return target;
}
static std::string proxyUrlToUrl(UrlProxyAgent *p, CVU *v, const std::string &url, long timeout) {
    if (url.compare(0, 8, "proxy://") != 0) { p->result = 0; return url; }
    return uuidToUrl(p, v, url.substr(8), timeout);
}
API void *CSharp_new_UrlProxyAgent(const WC *base, ICustomPropertyProvider *provider) { return new UrlProxyAgent{U8(base), provider}; }
API void CSharp_delete_UrlProxyAgent(UrlProxyAgent *p) { delete p; }
API void *CSharp_UrlProxyAgent_UuidToUrl__SWIG_0(UrlProxyAgent *p, CVU *v, const WC *u, unsigned t) { return S(uuidToUrl(p, v, U8(u), t)); }
API void *CSharp_UrlProxyAgent_UuidToUrl__SWIG_1(UrlProxyAgent *p, CVU *v, const WC *u) { return S(uuidToUrl(p, v, U8(u), 0)); }
API void *CSharp_UrlProxyAgent_ProxyUrlToUrl__SWIG_0(UrlProxyAgent *p, CVU *v, const WC *u, unsigned t) { return S(proxyUrlToUrl(p, v, U8(u), t)); }
API void *CSharp_UrlProxyAgent_ProxyUrlToUrl__SWIG_1(UrlProxyAgent *p, CVU *v, const WC *u) { return S(proxyUrlToUrl(p, v, U8(u), 0)); }
API int CSharp_UrlProxyAgent_lastResult(UrlProxyAgent *p) { return p->result; }
/* an unsigned proxy document evaluated with the provider's properties; plate, when given, is a URL whose {name}
   tokens are filled instead */
API void *CSharp_UrlProxyAgent_testSubstitutions(UrlProxyAgent *p, const WC *xml, const WC *plate) {
    std::string pl = U8(plate);
    if (!pl.empty()) { p->result = 0; return S(substitute(pl, p->provider)); }
    return S(evaluateProxy(U8(xml), p->provider, p->result));
}
API void *CSharp_UrlProxyAgent_getErrors(UrlProxyAgent *p) { return S(p->dm.errors); }
API void CSharp_UrlProxyAgent_clearErrors(UrlProxyAgent *p) { p->dm.errors.clear(); }

/* ---- add-on assistant (director) and downloader ---- */
struct IAddOnAssistant {
    int (*urlAcceptable_cb)(void *, void *) = nullptr;
    int (*apiCompatible_cb)(void *) = nullptr;
    int (*alreadyDownloaded_cb)(void *) = nullptr;
    int (*download_cb)(void *, void *, void *) = nullptr;
    int (*unzip_cb)(void *, void *) = nullptr;
};
static bool baseAlreadyDownloaded(AddOnPayload *p) {
    std::string h;
    return !p->contentDirectory.empty() && readFile(p->contentDirectory + "/.payloadhash", h) && h == p->hashHex;
}
static bool baseDownload(AddOnPayload *p, const std::string &zip, DownloadManager *m) {
    FILE *f = fopen(zip.c_str(), "wb");
    if (!f) { m->errors += "cannot write " + zip + "\n"; return false; }
    bool ok = m->get(p->url, 0, nullptr, f, nullptr);
    fclose(f);
    return ok;
}
static bool baseUnzip(const std::string &file, const std::string &dir) { std::string e; return unzipTo(file, dir, e); }
API void *CSharp_new_IAddOnAssistant__SWIG_0() { return new IAddOnAssistant; }
API void *CSharp_new_IAddOnAssistant__SWIG_1(IAddOnAssistant *) { return new IAddOnAssistant; }
API void CSharp_delete_IAddOnAssistant(IAddOnAssistant *p) { delete p; }
API void CSharp_IAddOnAssistant_director_connect(IAddOnAssistant *p, int (*a)(void *, void *), int (*b)(void *), int (*c)(void *),
                                                 int (*d)(void *, void *, void *), int (*e)(void *, void *)) {
    p->urlAcceptable_cb = a; p->apiCompatible_cb = b; p->alreadyDownloaded_cb = c; p->download_cb = d; p->unzip_cb = e;
}
API BOOL32 CSharp_IAddOnAssistant_isUrlAcceptableSwigExplicitIAddOnAssistant(IAddOnAssistant *, const WC *, AddOnPayload *) { return 1; }
API BOOL32 CSharp_IAddOnAssistant_isUrlAcceptable(IAddOnAssistant *p, const WC *u, AddOnPayload *a) { return p->urlAcceptable_cb ? p->urlAcceptable_cb(S(U8(u)), a) != 0 : 1; }
API BOOL32 CSharp_IAddOnAssistant_isApiCompatibleSwigExplicitIAddOnAssistant(IAddOnAssistant *, AddOnPayload *) { return 1; }
API BOOL32 CSharp_IAddOnAssistant_isApiCompatible(IAddOnAssistant *p, AddOnPayload *a) { return p->apiCompatible_cb ? p->apiCompatible_cb(a) != 0 : 1; }
API BOOL32 CSharp_IAddOnAssistant_isAlreadyDownloadedSwigExplicitIAddOnAssistant(IAddOnAssistant *, AddOnPayload *a) { return baseAlreadyDownloaded(a); }
API BOOL32 CSharp_IAddOnAssistant_isAlreadyDownloaded(IAddOnAssistant *p, AddOnPayload *a) { return p->alreadyDownloaded_cb ? p->alreadyDownloaded_cb(a) != 0 : baseAlreadyDownloaded(a); }
API BOOL32 CSharp_IAddOnAssistant_downloadPayloadSwigExplicitIAddOnAssistant(IAddOnAssistant *, AddOnPayload *a, const WC *z, DownloadManager *m) { return baseDownload(a, U8(z), m); }
API BOOL32 CSharp_IAddOnAssistant_downloadPayload(IAddOnAssistant *p, AddOnPayload *a, const WC *z, DownloadManager *m) {
    return p->download_cb ? p->download_cb(a, S(U8(z)), m) != 0 : baseDownload(a, U8(z), m);
}
API BOOL32 CSharp_IAddOnAssistant_unzipSwigExplicitIAddOnAssistant(IAddOnAssistant *, const WC *f, const WC *d) { return baseUnzip(U8(f), U8(d)); }
API BOOL32 CSharp_IAddOnAssistant_unzip(IAddOnAssistant *p, const WC *f, const WC *d) { return p->unzip_cb ? p->unzip_cb(S(U8(f)), S(U8(d))) != 0 : baseUnzip(U8(f), U8(d)); }

struct AddOnPayloadList;
AddOnPayloadList *copyList(AddOnPayloadList *o);
extern "C" void CSharp_AddOnPayloadList_insertOrUpdate(AddOnPayloadList *, AddOnPayload *);
extern "C" void CSharp_AddOnPayloadList_clear(AddOnPayloadList *);
extern "C" void CSharp_delete_AddOnPayloadList(AddOnPayloadList *);
extern "C" unsigned CSharp_AddOnPayloadList_size(AddOnPayloadList *);
extern "C" void *CSharp_AddOnPayloadList_get__SWIG_0(AddOnPayloadList *, unsigned);

struct AddOnDownloader {
    std::string cache;
    IAddOnAssistant *assistant;
    ICustomPropertyProvider *provider;
    std::vector<std::string> allowedTypes;
    AddOnPayloadList *current = copyList(nullptr);
    bool keepTransient = false;
    DownloadManager dm;
    std::string transient() const { return cache + "/transient"; }

    /* downloads, checks and unpacks one payload into cache/<uuid>; the payload's state is left as given */
    bool fetch(AddOnPayload &p, const std::string &masterUrl) {
        p.contentDirectory = cache + "/" + p.uuid;
        IAddOnAssistant none, *a = assistant ? assistant : &none;
        if (!p.targetingXML.empty()) {
            p.targetingLog.clear();
            p.targetingState = evaluateTargeting(p.targetingXML, provider, p.targetingLog);
            if (p.targetingState == 2) return true;
        }
        if (!CSharp_IAddOnAssistant_isUrlAcceptable(a, U16(masterUrl).c_str(), &p)) { dm.errors += p.uuid + ": URL refused\n"; return false; }
        if (!CSharp_IAddOnAssistant_isApiCompatible(a, &p)) { dm.errors += p.uuid + ": API " + p.api + " not compatible\n"; return false; }
        if (CSharp_IAddOnAssistant_isAlreadyDownloaded(a, &p)) return true;
        makeDirs(transient());
        std::string zip = transient() + "/" + p.uuid + ".zip", data;
        if (!CSharp_IAddOnAssistant_downloadPayload(a, &p, U16(zip).c_str(), &dm)) { dm.errors += p.uuid + ": download failed\n"; return false; }
        std::string want = p.hashHex;
        std::transform(want.begin(), want.end(), want.begin(), ::tolower);
        if (!readFile(zip, data) || sha512Hex(data) != want) {
            dm.errors += p.uuid + ": the payload's SHA-512 hash does not match\n";
            remove(zip.c_str());
            p.contentDirectory.clear();
            return false;
        }
        removeTree(p.contentDirectory);
        if (!CSharp_IAddOnAssistant_unzip(a, U16(zip).c_str(), U16(p.contentDirectory).c_str())) { dm.errors += p.uuid + ": unzip failed\n"; return false; }
        writeFile(p.contentDirectory + "/.payloadhash", p.hashHex);
        return true;
    }
    bool viaMaster(CVU *v, const std::string &masterUrl) {
        std::string xml = validatedXml(&dm, v, masterUrl, 0);
        if (xml.empty()) return false;
        bool ok = true;
        for (auto &e : xmlElements(xml, "payload")) {
            AddOnPayload p;
            p.uuid = xmlAttr(e, "payload", "uuid");
            p.type = xmlAttr(e, "payload", "type");
            if (!allowedTypes.empty() && std::find(allowedTypes.begin(), allowedTypes.end(), p.type) == allowedTypes.end()) continue;
            p.state = xmlAttr(e, "payload", "state");
            p.api = xmlAttr(e, "payload", "api");
            p.hashHex = xmlAttr(e, "payload", "hash");
            p.url = xmlAttr(e, "payload", "url");
            auto t = xmlElements(e, "targeting");
            if (!t.empty()) p.targetingXML = t[0];
            if (fetch(p, masterUrl)) CSharp_AddOnPayloadList_insertOrUpdate(current, &p);
            else ok = false;
        }
        return ok;
    }
    std::string resolve(CVU *v, const std::string &url) {
        std::string xml = validatedXml(&dm, v, url, 0);
        int result = 0;
        std::string target = xml.empty() ? "" : evaluateProxy(xml, provider, result);
        if (!xml.empty() && target.empty()) dm.errors += url + ": the proxy document names no URL\n";
        return target;
    }
};
API void *CSharp_new_AddOnDownloader(const WC *cache, IAddOnAssistant *a, ICustomPropertyProvider *p) { return new AddOnDownloader{U8(cache), a, p}; }
API void CSharp_delete_AddOnDownloader(AddOnDownloader *p) { CSharp_delete_AddOnPayloadList(p->current); delete p; }
API void CSharp_AddOnDownloader_ClearAllowedManifestTypes(AddOnDownloader *p) { p->allowedTypes.clear(); }
API void CSharp_AddOnDownloader_AddAllowedManifestType(AddOnDownloader *p, const WC *t) { p->allowedTypes.push_back(U8(t)); }
API void CSharp_AddOnDownloader_GetCurrentPayloadList(AddOnDownloader *p, AddOnPayloadList *out) {
    if (!out) return;
    CSharp_AddOnPayloadList_clear(out);
    for (unsigned i = 0; i < CSharp_AddOnPayloadList_size(p->current); ++i)
        CSharp_AddOnPayloadList_insertOrUpdate(out, (AddOnPayload *)CSharp_AddOnPayloadList_get__SWIG_0(p->current, i));
}
API void CSharp_AddOnDownloader_EvaluatePayloadListTargeting(AddOnDownloader *p) {
    for (unsigned i = 0; i < CSharp_AddOnPayloadList_size(p->current); ++i) {
        AddOnPayload *a = (AddOnPayload *)CSharp_AddOnPayloadList_get__SWIG_0(p->current, i);
        a->targetingLog.clear();
        a->targetingState = a->targetingXML.empty() ? 1 : evaluateTargeting(a->targetingXML, p->provider, a->targetingLog);
    }
}
API BOOL32 CSharp_AddOnDownloader_DownloadPayloadsViaMaster(AddOnDownloader *p, CVU *v, const WC *url) { return p->viaMaster(v, U8(url)); }
API BOOL32 CSharp_AddOnDownloader_DownloadPayloadsViaMasterProxy(AddOnDownloader *p, CVU *v, const WC *url) {
    std::string master = p->resolve(v, U8(url));
    return !master.empty() && p->viaMaster(v, master);
}
API BOOL32 CSharp_AddOnDownloader_DownloadSmartProxy(AddOnDownloader *p, CVU *v, const WC *url, AddOnPayload *a) {
    if (!a) return 0;
    std::string target = p->resolve(v, U8(url));
    if (target.empty()) return 0;
    a->url = target;
    if (!p->fetch(*a, U8(url))) return 0;
    CSharp_AddOnPayloadList_insertOrUpdate(p->current, a);
    return 1;
}
API void CSharp_AddOnDownloader_CleanupTransientCache(AddOnDownloader *p) { if (!p->keepTransient) removeTree(p->transient()); }
API void CSharp_AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_0(AddOnDownloader *p, BOOL32 f) { p->keepTransient = f; }
API void CSharp_AddOnDownloader_FlagDisableCleanupTransientCache__SWIG_1(AddOnDownloader *p) { p->keepTransient = true; }
API void *CSharp_AddOnDownloader_getErrors(AddOnDownloader *p) { return S(p->dm.errors); }
API void CSharp_AddOnDownloader_clearErrors(AddOnDownloader *p) { p->dm.errors.clear(); }

/* ---- system XML and repair tips ---- */
struct SysHelper {};
API void *CSharp_new_SysHelper() { return new SysHelper; }
API void CSharp_delete_SysHelper(SysHelper *p) { delete p; }
/* the filter file lists the element names to keep, one a line; without one every element is given. The time
   range (unix seconds, 0 = open) is echoed as attributes of the root. */
static std::string systemXml(const std::string &filter, unsigned from, unsigned to) {
    struct sysinfo si;
    sysinfo(&si);
    std::string keep;
    readFile(filter, keep);
    std::vector<std::pair<std::string, std::string>> facts = {
        {"osName", systemProperty("os.name")}, {"osRelease", systemProperty("os.release")}, {"machine", systemProperty("os.machine")},
        {"hostName", systemProperty("hostname")}, {"processors", std::to_string(sysconf(_SC_NPROCESSORS_ONLN))},
        {"memory", std::to_string((unsigned long long)si.totalram * si.mem_unit)}, {"uptime", std::to_string(si.uptime)},
        {"manufacturer", systemProperty("smbios.manufacturer")}, {"product", systemProperty("smbios.product")}};
    std::string x = "<system from=\"" + std::to_string(from) + "\" to=\"" + std::to_string(to) + "\">";
    for (auto &f : facts)
        if (keep.empty() || ("\n" + keep + "\n").find("\n" + f.first + "\n") != std::string::npos) x += "<" + f.first + ">" + xmlEscape(f.second) + "</" + f.first + ">";
    return x + "</system>";
}
API void *CSharp_SysHelper_getSystemXml__SWIG_0(SysHelper *, const WC *f, unsigned from, unsigned to) { return S(systemXml(U8(f), from, to)); }
API void *CSharp_SysHelper_getSystemXml__SWIG_1(SysHelper *, const WC *f, unsigned from) { return S(systemXml(U8(f), from, 0)); }
API void *CSharp_SysHelper_getSystemXml__SWIG_2(SysHelper *, const WC *f) { return S(systemXml(U8(f), 0, 0)); }

/* repair tips: the <tip test="guid" [device="guid"]>...</tip> elements of the *.xml files in filterDir that fit
   the test; the engine's Test and Device objects are read only through their guids here */
struct RMAUtility {};
API void *CSharp_new_RMAUtility() { return new RMAUtility; }
API void CSharp_delete_RMAUtility(RMAUtility *p) { delete p; }
static std::string tips(const std::string &test, const std::string &device, const std::string &dir) {
    std::string out = "<rmaTips test=\"" + xmlEscape(test) + "\">";
    std::error_code e;
    for (auto &f : std::filesystem::directory_iterator(dir, e)) {
        std::string x;
        if (f.path().extension() != ".xml" || !readFile(f.path().string(), x)) continue;
        for (auto &t : xmlElements(x, "tip")) {
            std::string d = xmlAttr(t, "tip", "device");
            if (xmlAttr(t, "tip", "test") == test && (d.empty() || d == device)) out += t;
        }
    }
    return out + "</rmaTips>";
}
API void *CSharp_RMAUtility_getRMATipXml__SWIG_0(RMAUtility *, const WC *test, void *, const WC *device, const WC *dir) { return S(tips(U8(test), U8(device), U8(dir))); }
API void *CSharp_RMAUtility_getRMATipXml__SWIG_1(RMAUtility *, void *, void *, void *, const WC *) {
    setPending("test objects are read through their guids here");
    return S("");
}
API void *CSharp_RMAUtility_getRMATipXml__SWIG_2(RMAUtility *, const WC *test, void *, void *, const WC *dir) { return S(tips(U8(test), "", U8(dir))); }
