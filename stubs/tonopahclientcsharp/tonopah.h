/* Stand-in for the native Tonopah client library (tonopahclientcsharp.dll) behind 013's SWIG wrappers: the
   shared declarations of its three files. The real client can't be had; this replacement does the work of each
   call the wrappers make with libcurl (HTTP), OpenSSL (SHA-512 RSA signatures and hashes) and zlib (gzip, zip).
   Strings cross as UTF-16: arguments arrive as char16_t text, results leave as the common module's native strings
   (stubs/CommonCSharp/meldanix_string.h), which its MeldanixStringHelper reads and frees. */
#pragma once
#include <cstdint>
#include <cstdio>
#include <map>
#include <memory>
#include <string>
#include <vector>

#define API extern "C" __attribute__((visibility("default")))
typedef char16_t WC;
typedef unsigned int BOOL32;  /* the wrappers' bool crosses as a 4-byte value */

/* strings */
std::string U8(const WC *s);
std::u16string U16(const std::string &s);
void *S(const std::string &utf8);              /* a new string helper that the managed side owns */
void setRef(void *ref, const std::string &utf8);  /* writes into a MeldanixStringReference */
std::string getRef(void *ref);
std::string callWithRef(void (*cb)(void *, void *), const std::string &arg);  /* a director call that answers through a string reference */
void setPending(const std::string &msg);  /* sets a pending managed ApplicationException */

/* text helpers */
std::string xmlEscape(const std::string &s);
std::string xmlAttr(const std::string &xml, const std::string &tag, const std::string &attr);
std::string xmlText(const std::string &xml, const std::string &tag);
std::vector<std::string> xmlElements(const std::string &xml, const std::string &tag);
std::string uuid4();
bool readFile(const std::string &path, std::string &out);
bool writeFile(const std::string &path, const std::string &data);
void makeDirs(const std::string &path);
void removeTree(const std::string &path);
std::string rowEscape(const std::string &s);  /* a field of a tab-separated row file */
std::vector<std::vector<std::string>> readRows(const std::string &file);

/* the client's settings file (key=value lines): TONOPAH_CLIENT_SETTINGS, else ~/.config/tonopahclient/settings */
std::string setting(const std::string &key, const std::string &fallback = "");
void putSetting(const std::string &key, const std::string &value);

/* callback classes: a director slot is null until the managed subclass overrides the method */
struct ICustomPropertyProvider {
    void (*getProperty_cb)(void *key, void *valueRef) = nullptr;
    bool getProperty(const std::string &key, std::string &value);
};
struct IDownloadObserver {
    int (*progress_cb)(double, double) = nullptr;
    void (*contentType_cb)(void *) = nullptr;
    void (*effectiveUrl_cb)(void *) = nullptr;
};
struct IUploadAssistant {
    void (*validation_cb)(void *xml, void *ref) = nullptr;
};

struct AddOnPayload {
    std::string uuid, type, state, contentDirectory, api, hashHex, url, targetingXML, targetingLog;
    int targetingState = 0;
};

/* network and crypto (net.cpp) */
struct DownloadManager {
    int result = 0;
    std::string errors;
    /* GET into body (or file when f is set); false on a transport error or an HTTP status of 400 and above */
    bool get(const std::string &url, long timeoutMs, std::string *body, FILE *f, IDownloadObserver *obs);
    bool post(const std::string &url, long timeoutMs, const std::vector<std::pair<std::string, std::string>> &fields,
              const std::string &fileName, const std::string &fileData, std::string &response);
};
struct CryptographicValidationUtility {
    void *key = nullptr;  /* EVP_PKEY */
    std::string errors;
    bool verifyXml(const std::string &xml);
    ~CryptographicValidationUtility();
};
std::string sha512Hex(const std::string &data);
bool gzipPack(const std::string &in, std::string &out);
bool gzipUnpack(const std::string &in, std::string &out);
