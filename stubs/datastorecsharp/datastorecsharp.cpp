/* Stand-in for the native data store library (datastorecsharp.dll, the C++ side of the datastorecsharp wrappers)
   on this machine. It does the real work in SQLite: the journal of diagnostic sessions (run and fix transactions,
   diagnostics, issues, fix actions, restore points, queries by date), the key/value/group application state store
   and the general log, each in a database file at the paths DataStoreSettings gives. Every value goes into SQL as a
   parameter. Entry points follow SWIG's C# conventions: bool as unsigned int, strings in as UTF-16, strings out as
   the common module's native strings, errors raised through the registered exception callbacks. */
#include <sqlite3.h>
#include <sys/stat.h>
#include <cerrno>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <ctime>
#include <map>
#include <string>
#include <vector>
#include "../CommonCSharp/meldanix_string.h"

#define API extern "C" __attribute__((visibility("default")))
typedef std::u16string ustr;
typedef void (*ExceptionCallback)(const char *);
/* Strings leave as the common module's native strings (CommonCSharp), which its MeldanixStringHelper reads and
   frees; string out-parameters are its MeldanixStringReference. */
static void *helper(const ustr &s) { return ms_new(s); }
static void setReference(void *ref, const ustr &s) { if (ref) ((MeldanixString *)ref)->text = s; }

static ExceptionCallback applicationError, databaseError, databaseCorrupted, databaseIOError;

API void SWIGRegisterExceptionCallbacks_datastorecsharp(ExceptionCallback application, ExceptionCallback error,
                                                        ExceptionCallback corrupted, ExceptionCallback io)
{
    applicationError = application;
    databaseError = error;
    databaseCorrupted = corrupted;
    databaseIOError = io;
}

static void raise(ExceptionCallback callback, const std::string &message)
{
    if (callback) callback(message.c_str());
}

static ustr U(const char16_t *s) { return s ? ustr(s) : ustr(); }

/* ---- TimeStamp: seconds since 1970 (UTC); an uninitialized one stands for "no time" (SQL NULL). ---- */
struct TimeStamp {
    bool init = false;
    int64_t seconds = 0;
};

static TimeStamp now() { return TimeStamp{true, (int64_t)time(nullptr)}; }

API void *CSharp_new_TimeStamp__SWIG_0() { return new TimeStamp(); }
API void *CSharp_new_TimeStamp__SWIG_1(int64_t seconds) { return new TimeStamp{true, seconds}; }
API void CSharp_delete_TimeStamp(TimeStamp *t) { delete t; }
API unsigned CSharp_TimeStamp_isInitialized(TimeStamp *t) { return t->init; }
API unsigned CSharp_TimeStamp_operatorEquals(TimeStamp *a, TimeStamp *b)
{
    return b && a->init == b->init && (!a->init || a->seconds == b->seconds);
}
API unsigned CSharp_TimeStamp_operatorNotEquals(TimeStamp *a, TimeStamp *b) { return !CSharp_TimeStamp_operatorEquals(a, b); }
API void *CSharp_TimeStamp_getCurrentTimeStamp() { return new TimeStamp(now()); }
API void *CSharp_TimeStamp_getCurrentUTCTimeStamp() { return new TimeStamp(now()); }
API void *CSharp_TimeStamp_toLocalTime(TimeStamp *t)
{
    time_t when = (time_t)t->seconds;
    struct tm local;
    localtime_r(&when, &local);
    return new TimeStamp{t->init, t->seconds + local.tm_gmtoff};
}
API int64_t CSharp_TimeStamp_getUnixTimeStamp(TimeStamp *t) { return t->seconds; }
API void *CSharp_TimeStamp_fromUnixTimeStamp(int64_t seconds) { return new TimeStamp{true, seconds}; }
API void *CSharp_TimeStamp_toString(TimeStamp *t)
{
    char text[32] = "";
    time_t when = (time_t)t->seconds;
    struct tm utc;
    if (t->init && gmtime_r(&when, &utc)) strftime(text, sizeof text, "%Y-%m-%d %H:%M:%S", &utc);
    return helper(ustr(text, text + strlen(text)));
}

/* ---- DataStoreSettings: a folder per store, and the store's file in it. ---- */
enum { EVENT, SOFTWARE_DIAG_EVENT, SCRIPTLET, PROFILER, APP_STATE, GENERAL, STORES };
static const char *const fileNames[STORES] = {"EventDataStore.db", "SoftwareDiagEventDataStore.db", "ScriptletDataStore.db",
                                              "ProfilerDataStore.db", "AppStateDataStore.db", "GeneralDataStore.db"};
static ustr folders[STORES];

static ustr folder(int store)
{
    if (folders[store].empty()) {
        const char *home = getenv("HOME");
        std::string base = std::string(home && *home ? home : "/tmp") + "/.local/share/meldanix/DataStore";
        folders[store] = ustr(base.begin(), base.end());
    }
    return folders[store];
}

static ustr filePath(int store)
{
    const char *name = fileNames[store];
    return folder(store) + u"/" + ustr(name, name + strlen(name));
}

#define SETTINGS(Name, store)                                                                                    \
    API void *CSharp_DataStoreSettings_##Name##DataStoreFilePath() { return helper(filePath(store)); }         \
    API void *CSharp_DataStoreSettings_##Name##DataStorePath() { return helper(folder(store)); }
#define SETTER(Name, store) \
    API void CSharp_DataStoreSettings_set##Name##DataStorePath(const char16_t *path) { folders[store] = U(path); }
SETTINGS(event, EVENT) SETTINGS(softwareDiagEvent, SOFTWARE_DIAG_EVENT) SETTINGS(scriptlet, SCRIPTLET)
SETTINGS(profiler, PROFILER) SETTINGS(appState, APP_STATE) SETTINGS(general, GENERAL)
SETTER(Event, EVENT) SETTER(SoftwareDiagEvent, SOFTWARE_DIAG_EVENT) SETTER(Scriptlet, SCRIPTLET)
SETTER(Profiler, PROFILER) SETTER(AppState, APP_STATE) SETTER(General, GENERAL)
API void *CSharp_new_DataStoreSettings() { return new int(0); }
API void CSharp_delete_DataStoreSettings(int *p) { delete p; }

/* The native exception objects only carry their message. */
#define EXCEPTION(Name)                                                                      \
    API void *CSharp_new_##Name(const char16_t *message) { return new ustr(U(message)); } \
    API void CSharp_delete_##Name(ustr *e) { delete e; }
EXCEPTION(CannotAccessClosedDatabaseException) EXCEPTION(OutOfUniqueIdsException)
EXCEPTION(RowDataMismatchException) EXCEPTION(ZeroTableColumnsException)

/* ---- SQLite access ---- */
static void reportSqlite(sqlite3 *db, int rc)
{
    std::string message = db ? sqlite3_errmsg(db) : sqlite3_errstr(rc);
    switch (rc & 0xff) {
    case SQLITE_CORRUPT: case SQLITE_NOTADB: raise(databaseCorrupted, message); break;
    case SQLITE_IOERR: case SQLITE_CANTOPEN: case SQLITE_FULL: raise(databaseIOError, message); break;
    default: raise(databaseError, message);
    }
}

struct Store {
    sqlite3 *db = nullptr;
    ustr path;
};

static const char closedMessage[] = "Cannot access a closed database";

struct Stmt {
    sqlite3 *db;
    sqlite3_stmt *st = nullptr;
    int rc = SQLITE_OK, n = 0;
    Stmt(Store *store, const std::string &sql) : db(store->db)
    {
        if (!db) { rc = SQLITE_MISUSE; raise(databaseError, closedMessage); return; }
        if ((rc = sqlite3_prepare_v2(db, sql.c_str(), -1, &st, nullptr)) != SQLITE_OK) reportSqlite(db, rc);
    }
    ~Stmt() { sqlite3_finalize(st); }
    Stmt &bind(int64_t v) { if (st) sqlite3_bind_int64(st, ++n, v); return *this; }
    Stmt &bind(const ustr &v) { if (st) sqlite3_bind_text16(st, ++n, v.data(), (int)(v.size() * 2), SQLITE_TRANSIENT); return *this; }
    Stmt &bind(const TimeStamp &t) { if (!t.init) { if (st) sqlite3_bind_null(st, ++n); return *this; } return bind(t.seconds); }
    bool row()
    {
        if (!st) return false;
        rc = sqlite3_step(st);
        if (rc == SQLITE_ROW) return true;
        if (rc != SQLITE_DONE) reportSqlite(db, rc);
        return false;
    }
    bool run() { row(); return rc == SQLITE_DONE || rc == SQLITE_ROW; }
    int64_t integer(int c) { return sqlite3_column_int64(st, c); }
    ustr text(int c)
    {
        const char16_t *p = (const char16_t *)sqlite3_column_text16(st, c);
        return p ? ustr(p, sqlite3_column_bytes16(st, c) / 2) : ustr();
    }
    TimeStamp time(int c) { return sqlite3_column_type(st, c) == SQLITE_NULL ? TimeStamp() : TimeStamp{true, integer(c)}; }
};

static bool exec(Store *s, const char *sql)
{
    if (!s->db) { raise(databaseError, closedMessage); return false; }
    int rc = sqlite3_exec(s->db, sql, nullptr, nullptr, nullptr);
    if (rc != SQLITE_OK) reportSqlite(s->db, rc);
    return rc == SQLITE_OK;
}

/* Opens (creating the folder and file where needed) the database at path and makes its tables. */
static Store *openStore(const ustr &path, const char *schema)
{
    Store *s = new Store();
    s->path = path;
    std::string file = ms_to_utf8(path);
    for (size_t slash = file.find('/', 1); slash != std::string::npos; slash = file.find('/', slash + 1))
        mkdir(file.substr(0, slash).c_str(), 0755);
    int rc = sqlite3_open(file.c_str(), &s->db);
    if (rc != SQLITE_OK) {
        reportSqlite(nullptr, rc);
        sqlite3_close(s->db);
        s->db = nullptr;
        return s;
    }
    sqlite3_busy_timeout(s->db, 5000);
    if (!exec(s, schema)) { sqlite3_close(s->db); s->db = nullptr; }
    return s;
}

static void closeStore(Store *s)
{
    sqlite3_close(s->db);
    s->db = nullptr;
}

static int64_t version(Store *s)
{
    Stmt q(s, "PRAGMA user_version");
    return q.row() ? q.integer(0) : 0;
}

static unsigned checkValidity(Store *s, void *errorMessage)
{
    if (!s->db) { setReference(errorMessage, u"Cannot access a closed database"); return 0; }
    Stmt q(s, "PRAGMA integrity_check");
    ustr result = q.row() ? q.text(0) : u"integrity check failed";
    if (result == u"ok") return 1;
    setReference(errorMessage, result);
    return 0;
}

/* ---- The diagnostic journal (SoftwareDiagEventDataStore) ---- */
static const char journalSchema[] =
    "CREATE TABLE IF NOT EXISTS session(id INTEGER PRIMARY KEY AUTOINCREMENT, start_time INTEGER, end_time INTEGER);"
    "CREATE TABLE IF NOT EXISTS run_tx(id INTEGER PRIMARY KEY AUTOINCREMENT, session_id INTEGER, start_time INTEGER,"
    " end_time INTEGER);"
    "CREATE TABLE IF NOT EXISTS fix_tx(id INTEGER PRIMARY KEY AUTOINCREMENT, session_id INTEGER, restore_point TEXT,"
    " start_time INTEGER, end_time INTEGER);"
    "CREATE TABLE IF NOT EXISTS sw_diag(id INTEGER PRIMARY KEY AUTOINCREMENT, session_id INTEGER, run_tx_id INTEGER,"
    " uuid TEXT, name TEXT, result TEXT, start_time INTEGER, end_time INTEGER);"
    "CREATE TABLE IF NOT EXISTS issue(id INTEGER PRIMARY KEY AUTOINCREMENT, session_id INTEGER, sw_diag_id INTEGER,"
    " name TEXT, description TEXT, time INTEGER);"
    "CREATE TABLE IF NOT EXISTS fix_action(id INTEGER PRIMARY KEY AUTOINCREMENT, session_id INTEGER, state INTEGER,"
    " type_uuid TEXT, summary TEXT, result TEXT, start_time INTEGER, end_time INTEGER);"
    "CREATE TABLE IF NOT EXISTS issue_fix(issue_id INTEGER, fix_action_id INTEGER, PRIMARY KEY(issue_id, fix_action_id));"
    "PRAGMA user_version = 1;";

/* One journal record of any kind: its numbers (ids, state), texts and times, in the column order of its Kind. */
struct Record {
    int64_t num[3] = {0, 0, 0};
    ustr str[3];
    TimeStamp time[2];
};
typedef std::vector<Record> RecordList;

struct Kind {
    const char *table, *columns;
    int nums, strs, times;
};
static const Kind SESSION = {"session", "id, start_time, end_time", 1, 0, 2};
static const Kind RUN = {"run_tx", "id, session_id, start_time, end_time", 2, 0, 2};
static const Kind FIX_TX = {"fix_tx", "id, session_id, restore_point, start_time, end_time", 2, 1, 2};
static const Kind DIAG = {"sw_diag", "id, session_id, run_tx_id, uuid, name, result, start_time, end_time", 3, 3, 2};
static const Kind ISSUE = {"issue", "id, session_id, sw_diag_id, name, description, time", 3, 2, 1};
static const Kind FIX = {"fix_action", "id, session_id, state, type_uuid, summary, result, start_time, end_time", 3, 3, 2};

/* Records of one kind matching an optional condition on one key, within [from, to] by their first time column
   (a null or uninitialized bound is open), in the order they were logged, and at most limit of them (limit <= 0:
   all). */
static RecordList *query(Store *s, const Kind &k, const char *where, int64_t key, const TimeStamp *from,
                         const TimeStamp *to, bool descending, int limit)
{
    const char *timeColumn = k.times == 1 ? "time" : "start_time";
    std::string sql = std::string("SELECT ") + k.columns + " FROM " + k.table + " WHERE 1";
    if (where) sql += std::string(" AND ") + where;
    if (from && from->init) sql += std::string(" AND ") + timeColumn + " >= ?";
    if (to && to->init) sql += std::string(" AND ") + timeColumn + " <= ?";
    sql += descending ? " ORDER BY id DESC" : " ORDER BY id";
    if (limit > 0) sql += " LIMIT ?";
    Stmt q(s, sql);
    if (where) q.bind(key);
    if (from && from->init) q.bind(*from);
    if (to && to->init) q.bind(*to);
    if (limit > 0) q.bind((int64_t)limit);
    RecordList *list = new RecordList();
    while (q.row()) {
        Record r;
        int c = 0;
        for (int i = 0; i < k.nums; i++) r.num[i] = q.integer(c++);
        for (int i = 0; i < k.strs; i++) r.str[i] = q.text(c++);
        for (int i = 0; i < k.times; i++) r.time[i] = q.time(c++);
        list->push_back(r);
    }
    return list;
}

/* The single newest record of a kind for a key, or an empty record (id 0) when there is none. */
static Record *newest(Store *s, const Kind &k, const char *where, int64_t key)
{
    RecordList *list = query(s, k, where, key, nullptr, nullptr, true, 1);
    Record *r = new Record(list->empty() ? Record() : list->front());
    delete list;
    return r;
}

static int64_t id(Record *r) { return r ? r->num[0] : 0; }

static bool insert(Store *s, const char *sql, std::initializer_list<int64_t> ids, std::initializer_list<ustr> texts)
{
    Stmt q(s, sql);
    for (int64_t v : ids) q.bind(v);
    for (const ustr &v : texts) q.bind(v);
    q.bind(now());
    return q.run();
}

static void finish(Store *s, const char *table, int64_t rowId)
{
    Stmt q(s, std::string("UPDATE ") + table + " SET end_time = ? WHERE id = ?");
    q.bind(now()).bind(rowId).run();
}

API void *CSharp_new_SoftwareDiagEventDataStore__SWIG_1(const char16_t *dbName)
{
    ustr name = U(dbName);
    if (name.empty()) return openStore(filePath(SOFTWARE_DIAG_EVENT), journalSchema);
    return openStore(name.find(u'/') == ustr::npos ? folder(SOFTWARE_DIAG_EVENT) + u"/" + name : name, journalSchema);
}
API void *CSharp_new_SoftwareDiagEventDataStore__SWIG_0() { return CSharp_new_SoftwareDiagEventDataStore__SWIG_1(nullptr); }
API void CSharp_delete_SoftwareDiagEventDataStore(Store *s) { closeStore(s); delete s; }
API void CSharp_SoftwareDiagEventDataStore_close(Store *s) { closeStore(s); }
API int CSharp_SoftwareDiagEventDataStore_getVersion(Store *s) { return (int)version(s); }
API unsigned CSharp_SoftwareDiagEventDataStore_checkValidity(Store *s, void *m) { return checkValidity(s, m); }

API unsigned CSharp_SoftwareDiagEventDataStore_logSessionStarted(Store *s)
{
    return insert(s, "INSERT INTO session(start_time) VALUES(?)", {}, {});
}
API void CSharp_SoftwareDiagEventDataStore_logSessionFinished(Store *s, Record *session) { finish(s, "session", id(session)); }
API unsigned CSharp_SoftwareDiagEventDataStore_logRunTransactionStarted(Store *s, Record *session)
{
    return insert(s, "INSERT INTO run_tx(session_id, start_time) VALUES(?, ?)", {id(session)}, {});
}
API void CSharp_SoftwareDiagEventDataStore_logRunTransactionFinished(Store *s, Record *run) { finish(s, "run_tx", id(run)); }
API unsigned CSharp_SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_0(Store *s, Record *session,
                                                                                const char16_t *restorePointUuid)
{
    return insert(s, "INSERT INTO fix_tx(session_id, restore_point, start_time) VALUES(?, ?, ?)", {id(session)},
                  {U(restorePointUuid)});
}
API unsigned CSharp_SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_1(Store *s, Record *session)
{
    return CSharp_SoftwareDiagEventDataStore_logFixTransactionStarted__SWIG_0(s, session, nullptr);
}
API void CSharp_SoftwareDiagEventDataStore_logFixTransactionFinished(Store *s, Record *fix) { finish(s, "fix_tx", id(fix)); }
API unsigned CSharp_SoftwareDiagEventDataStore_logSoftwareDiagnosticStarted(Store *s, Record *session, Record *run,
                                                                            const char16_t *uuid, const char16_t *name)
{
    return insert(s, "INSERT INTO sw_diag(session_id, run_tx_id, uuid, name, start_time) VALUES(?, ?, ?, ?, ?)",
                  {id(session), id(run)}, {U(uuid), U(name)});
}
API void CSharp_SoftwareDiagEventDataStore_logSoftwareDiagnosticFinished(Store *s, Record *diag, const char16_t *result)
{
    Stmt q(s, "UPDATE sw_diag SET result = ?, end_time = ? WHERE id = ?");
    q.bind(U(result)).bind(now()).bind(id(diag)).run();
}
API unsigned CSharp_SoftwareDiagEventDataStore_logIssue(Store *s, Record *session, Record *diag, const char16_t *name,
                                                        const char16_t *description)
{
    return insert(s, "INSERT INTO issue(session_id, sw_diag_id, name, description, time) VALUES(?, ?, ?, ?, ?)",
                  {id(session), id(diag)}, {U(name), U(description)});
}
API unsigned CSharp_SoftwareDiagEventDataStore_logFixAction(Store *s, Record *session, const char16_t *fixTypeUuid,
                                                            const char16_t *fixSummary)
{
    /* The action is only recorded here; logFixActionStarted gives it its start time. */
    Stmt q(s, "INSERT INTO fix_action(session_id, state, type_uuid, summary) VALUES(?, 0, ?, ?)");
    return q.bind(id(session)).bind(U(fixTypeUuid)).bind(U(fixSummary)).run();
}
API void CSharp_SoftwareDiagEventDataStore_logFixActionStarted(Store *s, Record *fix)
{
    Stmt q(s, "UPDATE fix_action SET start_time = ? WHERE id = ?");
    q.bind(now()).bind(id(fix)).run();
}
API void CSharp_SoftwareDiagEventDataStore_logFixActionFinished(Store *s, Record *fix, int state, const char16_t *result)
{
    Stmt q(s, "UPDATE fix_action SET state = ?, result = ?, end_time = ? WHERE id = ?");
    q.bind((int64_t)state).bind(U(result)).bind(now()).bind(id(fix)).run();
}
API unsigned CSharp_SoftwareDiagEventDataStore_associateIssueToFixAction(Store *s, Record *issue, Record *fix)
{
    Stmt q(s, "INSERT OR IGNORE INTO issue_fix(issue_id, fix_action_id) VALUES(?, ?)");
    return q.bind(id(issue)).bind(id(fix)).run();
}
API unsigned CSharp_SoftwareDiagEventDataStore_associateRestorePointToFixTransaction(Store *s, Record *fix,
                                                                                     const char16_t *restorePointUuid)
{
    Stmt q(s, "UPDATE fix_tx SET restore_point = ? WHERE id = ?");
    return q.bind(U(restorePointUuid)).bind(id(fix)).run() && sqlite3_changes(s->db) > 0;
}

static unsigned exists(Store *s, const char *sql, const ustr *text, int64_t key)
{
    Stmt q(s, sql);
    if (text) q.bind(*text); else q.bind(key);
    return q.row();
}
API unsigned CSharp_SoftwareDiagEventDataStore_sessionHasRunTransaction(Store *s, Record *session)
{
    return exists(s, "SELECT 1 FROM run_tx WHERE session_id = ?", nullptr, id(session));
}
API unsigned CSharp_SoftwareDiagEventDataStore_sessionHasFixTransaction(Store *s, Record *session)
{
    return exists(s, "SELECT 1 FROM fix_tx WHERE session_id = ?", nullptr, id(session));
}
API unsigned CSharp_SoftwareDiagEventDataStore_restorePointHasFixTransaction(Store *s, const char16_t *uuid)
{
    ustr text = U(uuid);
    return exists(s, "SELECT 1 FROM fix_tx WHERE restore_point = ?", &text, 0);
}

API void *CSharp_SoftwareDiagEventDataStore_getLastSessionLog(Store *s) { return newest(s, SESSION, nullptr, 0); }
API void *CSharp_SoftwareDiagEventDataStore_getRunTransactionBySession(Store *s, Record *session)
{
    return newest(s, RUN, "session_id = ?", id(session));
}
API void *CSharp_SoftwareDiagEventDataStore_getFixTransactionBySession(Store *s, Record *session)
{
    return newest(s, FIX_TX, "session_id = ?", id(session));
}
API void *CSharp_SoftwareDiagEventDataStore_getFixTransactionByRestorePointUuid(Store *s, const char16_t *uuid)
{
    Stmt q(s, "SELECT id FROM fix_tx WHERE restore_point = ? ORDER BY id DESC LIMIT 1");
    q.bind(U(uuid));
    int64_t fixId = q.row() ? q.integer(0) : -1;
    return newest(s, FIX_TX, "id = ?", fixId);
}
API void *CSharp_SoftwareDiagEventDataStore_getSession(Store *s, int64_t sessionId)
{
    return query(s, SESSION, "id = ?", sessionId, nullptr, nullptr, false, 0);
}

/* The five overloads of each query by date: (from, to, sortDescending, limit) with trailing ones left out. */
#define BY_DATE(Name, kind)                                                                                          \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_0(Store *s, TimeStamp *f, TimeStamp *t, unsigned d,  \
                                                                 int l) { return query(s, kind, nullptr, 0, f, t, d, l); } \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_1(Store *s, TimeStamp *f, TimeStamp *t, unsigned d)   \
    { return query(s, kind, nullptr, 0, f, t, d, 0); }                                                               \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_2(Store *s, TimeStamp *f, TimeStamp *t)               \
    { return query(s, kind, nullptr, 0, f, t, false, 0); }                                                           \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_3(Store *s, TimeStamp *f)                             \
    { return query(s, kind, nullptr, 0, f, nullptr, false, 0); }                                                     \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_4(Store *s)                                           \
    { return query(s, kind, nullptr, 0, nullptr, nullptr, false, 0); }
BY_DATE(getSessions, SESSION)
BY_DATE(getRunTransactionsByDate, RUN)
BY_DATE(getFixTransactionsByDate, FIX_TX)
BY_DATE(getSoftwareDiagnosticsByDate, DIAG)

/* The three overloads of each query by an owning record: (record, sortDescending, limit). */
#define BY_RECORD(Name, kind, where)                                                                              \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_0(Store *s, Record *r, unsigned d, int l)        \
    { return query(s, kind, where, id(r), nullptr, nullptr, d, l); }                                            \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_1(Store *s, Record *r, unsigned d)               \
    { return query(s, kind, where, id(r), nullptr, nullptr, d, 0); }                                            \
    API void *CSharp_SoftwareDiagEventDataStore_##Name##__SWIG_2(Store *s, Record *r)                           \
    { return query(s, kind, where, id(r), nullptr, nullptr, false, 0); }
BY_RECORD(getSoftwareDiagnosticsByRunTransaction, DIAG, "run_tx_id = ?")
BY_RECORD(getIssuesBySession, ISSUE, "session_id = ?")
BY_RECORD(getIssuesBySoftwareDiagnostic, ISSUE, "sw_diag_id = ?")
BY_RECORD(getFixActionsBySession, FIX, "session_id = ?")
BY_RECORD(getFixActionsByIssue, FIX, "id IN (SELECT fix_action_id FROM issue_fix WHERE issue_id = ?)")

/* ---- The record classes and their lists ---- */
#define RECORD(T)                                                                        \
    API void CSharp_delete_##T##Log(Record *r) { delete r; }                            \
    API void CSharp_delete_##T##List(RecordList *l) { delete l; }                       \
    API unsigned CSharp_##T##List_size(RecordList *l) { return (unsigned)l->size(); }   \
    API void *CSharp_##T##List_get(RecordList *l, unsigned i)                           \
    {                                                                                   \
        if (i < l->size()) return new Record((*l)[i]);                                  \
        raise(applicationError, "index out of range");                                  \
        return new Record();                                                            \
    }
#define FROM_DB_ROW(T) \
    API void *CSharp_##T##_fromDbRow(void *row) { raise(databaseError, "no result set row"); return new Record(); }
#define NUM(T, name, i) API int64_t CSharp_##T##_##name(Record *r) { return r->num[i]; }
#define STR(T, name, i) API void *CSharp_##T##_##name(Record *r) { return helper(r->str[i]); }
#define TIME(T, name, i) API void *CSharp_##T##_##name(Record *r) { return &r->time[i]; }
#define TIMES(T) TIME(T, startTimeStamp, 0) TIME(T, endTimeStamp, 1)
RECORD(Session) FROM_DB_ROW(SessionLog) NUM(SessionLog, sessionId, 0) TIMES(SessionLog)
RECORD(RunTransaction) FROM_DB_ROW(RunTransactionLog) NUM(RunTransactionLog, runTransactionId, 0)
NUM(RunTransactionLog, sessionId, 1) TIMES(RunTransactionLog)
RECORD(FixTransaction) FROM_DB_ROW(FixTransactionLog) NUM(FixTransactionLog, fixTransactionId, 0)
NUM(FixTransactionLog, sessionId, 1) STR(FixTransactionLog, restorePointUuid, 0) TIMES(FixTransactionLog)
RECORD(SoftwareDiagnostic) FROM_DB_ROW(SoftwareDiagnosticLog) NUM(SoftwareDiagnosticLog, softwareDiagnosticId, 0)
NUM(SoftwareDiagnosticLog, sessionId, 1) NUM(SoftwareDiagnosticLog, runTransactionId, 2)
STR(SoftwareDiagnosticLog, diagnosticUuid, 0) STR(SoftwareDiagnosticLog, diagnosticName, 1)
STR(SoftwareDiagnosticLog, diagnosticResult, 2) TIMES(SoftwareDiagnosticLog)
RECORD(Issue) NUM(IssueLog, issueId, 0) NUM(IssueLog, sessionId, 1) NUM(IssueLog, softwareDiagnosticId, 2)
STR(IssueLog, issueName, 0) STR(IssueLog, issueDescription, 1) TIME(IssueLog, timeStamp, 0)
RECORD(FixAction) FROM_DB_ROW(FixActionLog) NUM(FixActionLog, fixActionId, 0) NUM(FixActionLog, sessionId, 1)
STR(FixActionLog, fixTypeUuid, 0) STR(FixActionLog, fixSummary, 1) STR(FixActionLog, fixResult, 2) TIMES(FixActionLog)
API int CSharp_FixActionLog_fixState(Record *r) { return (int)r->num[2]; }

/* ---- StringMap (std::map of strings, as SWIG wraps it) ---- */
typedef std::map<ustr, ustr> StringMap;
API void *CSharp_new_StringMap__SWIG_0() { return new StringMap(); }
API void *CSharp_new_StringMap__SWIG_1(StringMap *other) { return new StringMap(*other); }
API void CSharp_delete_StringMap(StringMap *m) { delete m; }
API unsigned CSharp_StringMap_size(StringMap *m) { return (unsigned)m->size(); }
API unsigned CSharp_StringMap_empty(StringMap *m) { return m->empty(); }
API void CSharp_StringMap_Clear(StringMap *m) { m->clear(); }
API void *CSharp_StringMap_getitem(StringMap *m, const char16_t *key)
{
    StringMap::iterator it = m->find(U(key));
    if (it == m->end()) raise(applicationError, "key not found");
    return helper(it == m->end() ? ustr() : it->second);
}
API void CSharp_StringMap_setitem(StringMap *m, const char16_t *key, const char16_t *value) { (*m)[U(key)] = U(value); }
API unsigned CSharp_StringMap_ContainsKey(StringMap *m, const char16_t *key) { return m->count(U(key)) > 0; }
API void CSharp_StringMap_Add(StringMap *m, const char16_t *key, const char16_t *value)
{
    if (!m->insert(std::make_pair(U(key), U(value))).second) raise(applicationError, "key already exists");
}
API unsigned CSharp_StringMap_Remove(StringMap *m, const char16_t *key) { return m->erase(U(key)) > 0; }
API void *CSharp_StringMap_create_iterator_begin(StringMap *m) { return new StringMap::iterator(m->begin()); }
API void *CSharp_StringMap_get_next_key(StringMap *m, StringMap::iterator *it) { return helper((*it)++->first); }
API void CSharp_StringMap_destroy_iterator(StringMap *m, StringMap::iterator *it) { delete it; }

/* ---- AppStateDataStore: key -> data, with a group and the time of entry ---- */
static const char appStateSchema[] =
    "CREATE TABLE IF NOT EXISTS app_state(key TEXT PRIMARY KEY, data TEXT, grp TEXT, entry_time INTEGER);"
    "PRAGMA user_version = 1;";

static Store *openAppState(const ustr &path) { return openStore(path.empty() ? filePath(APP_STATE) : path, appStateSchema); }
API void *CSharp_new_AppStateDataStore__SWIG_0() { return openAppState(ustr()); }
API void *CSharp_new_AppStateDataStore__SWIG_1(const char16_t *path) { return openAppState(U(path)); }
API void *CSharp_new_AppStateDataStore__SWIG_2(Store *other) { return openAppState(other ? other->path : ustr()); }
API void CSharp_delete_AppStateDataStore(Store *s) { closeStore(s); delete s; }
API void *CSharp_AppStateDataStore_operatorAssign(Store *s, Store *rhs)
{
    closeStore(s);
    Store *opened = openAppState(rhs ? rhs->path : ustr());
    *s = *opened;
    delete opened;
    return s;
}
/* create() hands out a shared pointer to a new store; managed code can only hold it. */
API void *CSharp_AppStateDataStore_create__SWIG_0(const char16_t *path) { return openAppState(U(path)); }
API void *CSharp_AppStateDataStore_create__SWIG_1() { return openAppState(ustr()); }
API unsigned CSharp_AppStateDataStore_insert__SWIG_0(Store *s, const char16_t *key, const char16_t *data,
                                                    const char16_t *group)
{
    Stmt q(s, "INSERT OR REPLACE INTO app_state(key, data, grp, entry_time) VALUES(?, ?, ?, ?)");
    return q.bind(U(key)).bind(U(data)).bind(U(group)).bind(now()).run();
}
API unsigned CSharp_AppStateDataStore_insert__SWIG_1(Store *s, const char16_t *key, const char16_t *data)
{
    return CSharp_AppStateDataStore_insert__SWIG_0(s, key, data, nullptr);
}
static ustr column(Store *s, const char *sql, const char16_t *key)
{
    Stmt q(s, sql);
    q.bind(U(key));
    return q.row() ? q.text(0) : ustr();
}
API void *CSharp_AppStateDataStore_data(Store *s, const char16_t *key)
{
    return helper(column(s, "SELECT data FROM app_state WHERE key = ?", key));
}
API void *CSharp_AppStateDataStore_group(Store *s, const char16_t *key)
{
    return helper(column(s, "SELECT grp FROM app_state WHERE key = ?", key));
}
API unsigned CSharp_AppStateDataStore_contains(Store *s, const char16_t *key)
{
    ustr text = U(key);
    return exists(s, "SELECT 1 FROM app_state WHERE key = ?", &text, 0);
}
API unsigned CSharp_AppStateDataStore_remove(Store *s, const char16_t *key)
{
    Stmt q(s, "DELETE FROM app_state WHERE key = ?");
    return q.bind(U(key)).run() && sqlite3_changes(s->db) > 0;
}
API unsigned CSharp_AppStateDataStore_close(Store *s)
{
    bool wasOpen = s->db != nullptr;
    closeStore(s);
    return wasOpen;
}
API unsigned CSharp_AppStateDataStore_isClosed(Store *s) { return s->db == nullptr; }
/* The entry time as an optional: an uninitialized TimeStamp when the key is not there. */
API void *CSharp_AppStateDataStore_entryTime(Store *s, const char16_t *key)
{
    Stmt q(s, "SELECT entry_time FROM app_state WHERE key = ?");
    q.bind(U(key));
    return new TimeStamp(q.row() ? q.time(0) : TimeStamp());
}
static int count(Store *s, const char16_t *group)
{
    Stmt q(s, group ? "SELECT COUNT(*) FROM app_state WHERE grp = ?" : "SELECT COUNT(*) FROM app_state");
    if (group) q.bind(U(group));
    return q.row() ? (int)q.integer(0) : 0;
}
API int CSharp_AppStateDataStore_count__SWIG_0(Store *s, const char16_t *group) { return count(s, group ? group : u""); }
API int CSharp_AppStateDataStore_count__SWIG_1(Store *s) { return count(s, nullptr); }
static void *items(Store *s, const char16_t *group)
{
    Stmt q(s, group ? "SELECT key, data FROM app_state WHERE grp = ?" : "SELECT key, data FROM app_state");
    if (group) q.bind(U(group));
    StringMap *m = new StringMap();
    while (q.row()) (*m)[q.text(0)] = q.text(1);
    return m;
}
API void *CSharp_AppStateDataStore_getItems__SWIG_0(Store *s, const char16_t *group) { return items(s, group ? group : u""); }
API void *CSharp_AppStateDataStore_getItems__SWIG_1(Store *s) { return items(s, nullptr); }
API unsigned CSharp_AppStateDataStore_checkValidity(Store *s, void *m) { return checkValidity(s, m); }

/* ---- The general log: entries keyed by (type uuid, guid), each with key/value pairs ---- */
struct LogKeyValue {
    ustr key, value;
    bool tracked = false;
    TimeStamp updated;
};
typedef std::vector<LogKeyValue> LogKeyValueSet;
struct GenericLog {
    ustr typeUuid, guid, category, subCategory;
    uint32_t flags = 0;
    bool tracked = false;
    TimeStamp created, updated;
    LogKeyValueSet keyValues;
};
typedef std::vector<GenericLog> GenericLogList;
struct GenericLogFilter {
    ustr typeUuid, guid, category, subCategory;
    TimeStamp from, to;
    uint32_t limit = 0;
    std::vector<std::pair<ustr, ustr>> keyValues;
};

API void *CSharp_new_LogKeyValue(const char16_t *key, const char16_t *value) { return new LogKeyValue{U(key), U(value)}; }
API void CSharp_delete_LogKeyValue(LogKeyValue *kv) { delete kv; }
API void *CSharp_LogKeyValue_key(LogKeyValue *kv) { return helper(kv->key); }
API void *CSharp_LogKeyValue_value(LogKeyValue *kv) { return helper(kv->value); }
API unsigned CSharp_LogKeyValue_tracked(LogKeyValue *kv) { return kv->tracked; }
API void CSharp_LogKeyValue_setTracked(LogKeyValue *kv, unsigned tracked) { kv->tracked = tracked; }
API void *CSharp_LogKeyValue_updateTimeStamp(LogKeyValue *kv) { return &kv->updated; }

API void *CSharp_new_LogKeyValueSet__SWIG_0() { return new LogKeyValueSet(); }
API void *CSharp_new_LogKeyValueSet__SWIG_1(LogKeyValueSet *rhs) { return new LogKeyValueSet(*rhs); }
API void CSharp_delete_LogKeyValueSet(LogKeyValueSet *set) { delete set; }
API void *CSharp_LogKeyValueSet_operatorAssign(LogKeyValueSet *set, LogKeyValueSet *rhs) { *set = *rhs; return set; }
API unsigned CSharp_LogKeyValueSet_size(LogKeyValueSet *set) { return (unsigned)set->size(); }
API void *CSharp_LogKeyValueSet_get__SWIG_0(LogKeyValueSet *set, unsigned i)
{
    if (i < set->size()) return &(*set)[i];
    raise(applicationError, "index out of range");
    return nullptr;
}
static LogKeyValue *find(LogKeyValueSet *set, const ustr &key)
{
    for (LogKeyValue &kv : *set)
        if (kv.key == key) return &kv;
    return nullptr;
}
/* A key stands once in a set: appending a key that is there already fails. */
API unsigned CSharp_LogKeyValueSet_append(LogKeyValueSet *set, LogKeyValue *kv)
{
    if (find(set, kv->key)) return 0;
    set->push_back(*kv);
    return 1;
}
API unsigned CSharp_LogKeyValueSet_getKeyValue(LogKeyValueSet *set, const char16_t *key, void *value)
{
    LogKeyValue *kv = find(set, U(key));
    if (kv) setReference(value, kv->value);
    return kv != nullptr;
}
API unsigned CSharp_LogKeyValueSet_updateKeyValue(LogKeyValueSet *set, const char16_t *key, const char16_t *value)
{
    LogKeyValue *kv = find(set, U(key));
    if (kv) kv->value = U(value);
    return kv != nullptr;
}

API void *CSharp_new_GenericLog(const char16_t *typeUuid, const char16_t *guid)
{
    GenericLog *log = new GenericLog();
    log->typeUuid = U(typeUuid);
    log->guid = U(guid);
    return log;
}
API void CSharp_delete_GenericLog(GenericLog *log) { delete log; }
API void *CSharp_GenericLog_typeUuid(GenericLog *log) { return helper(log->typeUuid); }
API void *CSharp_GenericLog_guid(GenericLog *log) { return helper(log->guid); }
API void *CSharp_GenericLog_category(GenericLog *log) { return helper(log->category); }
API void *CSharp_GenericLog_subCategory(GenericLog *log) { return helper(log->subCategory); }
API void CSharp_GenericLog_setCategories(GenericLog *log, const char16_t *category, const char16_t *subCategory)
{
    log->category = U(category);
    log->subCategory = U(subCategory);
}
API unsigned CSharp_GenericLog_flags(GenericLog *log) { return log->flags; }
API void CSharp_GenericLog_setFlags(GenericLog *log, unsigned flags) { log->flags = flags; }
API unsigned CSharp_GenericLog_tracked(GenericLog *log) { return log->tracked; }
/* Marks the log tracked, and with tagKeys each of its key/value pairs too. */
API void CSharp_GenericLog_setTracked(GenericLog *log, unsigned tagKeys)
{
    log->tracked = true;
    if (tagKeys)
        for (LogKeyValue &kv : log->keyValues) kv.tracked = true;
}
API void *CSharp_GenericLog_creationTimeStamp(GenericLog *log) { return &log->created; }
API void *CSharp_GenericLog_updateTimeStamp(GenericLog *log) { return &log->updated; }
API void *CSharp_GenericLog_keyValues(GenericLog *log) { return &log->keyValues; }

API void CSharp_delete_GenericLogList(GenericLogList *l) { delete l; }
API unsigned CSharp_GenericLogList_size(GenericLogList *l) { return (unsigned)l->size(); }
API void *CSharp_GenericLogList_get(GenericLogList *l, unsigned i)
{
    if (i < l->size()) return new GenericLog((*l)[i]);
    raise(applicationError, "index out of range");
    return new GenericLog();
}

API void *CSharp_new_GenericLogFilter() { return new GenericLogFilter(); }
API void CSharp_delete_GenericLogFilter(GenericLogFilter *f) { delete f; }
API void CSharp_GenericLogFilter_setAlertTypeUuid(GenericLogFilter *f, const char16_t *uuid) { f->typeUuid = U(uuid); }
API void CSharp_GenericLogFilter_setGuid(GenericLogFilter *f, const char16_t *guid) { f->guid = U(guid); }
API void CSharp_GenericLogFilter_setCategories(GenericLogFilter *f, const char16_t *category, const char16_t *subCategory)
{
    f->category = U(category);
    f->subCategory = U(subCategory);
}
API void CSharp_GenericLogFilter_setTimeRange(GenericLogFilter *f, TimeStamp *from, TimeStamp *to)
{
    f->from = from ? *from : TimeStamp();
    f->to = to ? *to : TimeStamp();
}
API void CSharp_GenericLogFilter_setResultLimit(GenericLogFilter *f, unsigned limit) { f->limit = limit; }
API void CSharp_GenericLogFilter_addKeyValueRequirement(GenericLogFilter *f, const char16_t *key, const char16_t *value)
{
    f->keyValues.push_back(std::make_pair(U(key), U(value)));
}

static const char generalSchema[] =
    "CREATE TABLE IF NOT EXISTS generic_log(id INTEGER PRIMARY KEY AUTOINCREMENT, type_uuid TEXT, guid TEXT,"
    " category TEXT, sub_category TEXT, flags INTEGER, tracked INTEGER, creation_time INTEGER, update_time INTEGER,"
    " UNIQUE(type_uuid, guid));"
    "CREATE TABLE IF NOT EXISTS generic_log_kv(log_id INTEGER, key TEXT, value TEXT, tracked INTEGER,"
    " update_time INTEGER, PRIMARY KEY(log_id, key));"
    "PRAGMA user_version = 1;";

API void *CSharp_new_GeneralDataStore__SWIG_0() { return openStore(filePath(GENERAL), generalSchema); }
API void *CSharp_new_GeneralDataStore__SWIG_1(const char16_t *path)
{
    return openStore(U(path).empty() ? filePath(GENERAL) : U(path), generalSchema);
}
API void CSharp_delete_GeneralDataStore(Store *s) { closeStore(s); delete s; }
API void CSharp_GeneralDataStore_close(Store *s) { closeStore(s); }
API int CSharp_GeneralDataStore_getVersion(Store *s) { return (int)version(s); }
API unsigned CSharp_GeneralDataStore_isInitialized(Store *s) { return s->db && version(s) > 0; }
API unsigned CSharp_GeneralDataStore_checkValidity(Store *s, void *m) { return checkValidity(s, m); }
API void *CSharp_GeneralDataStore_getDBFilePath(Store *s) { return helper(s->path); }

/* Writes the log, or updates the stored one with its type uuid and guid; a pair's update time moves only when its
   value changes. The log's own times are set to what was stored. */
API unsigned CSharp_GeneralDataStore_logOrUpdate(Store *s, GenericLog *log)
{
    if (!exec(s, "BEGIN")) return 0;
    TimeStamp t = now();
    Stmt upsert(s, "INSERT INTO generic_log(type_uuid, guid, category, sub_category, flags, tracked, creation_time,"
                   " update_time) VALUES(?, ?, ?, ?, ?, ?, ?, ?) ON CONFLICT(type_uuid, guid) DO UPDATE SET"
                   " category = excluded.category, sub_category = excluded.sub_category, flags = excluded.flags,"
                   " tracked = excluded.tracked, update_time = excluded.update_time");
    bool ok = upsert.bind(log->typeUuid).bind(log->guid).bind(log->category).bind(log->subCategory)
                  .bind((int64_t)log->flags).bind((int64_t)log->tracked).bind(t).bind(t).run();
    Stmt row(s, "SELECT id, creation_time FROM generic_log WHERE type_uuid = ? AND guid = ?");
    ok = ok && row.bind(log->typeUuid).bind(log->guid).row();
    int64_t logId = ok ? row.integer(0) : 0;
    if (ok) log->created = row.time(1), log->updated = t;
    for (LogKeyValue &kv : log->keyValues) {
        if (!ok) break;
        Stmt pair(s, "INSERT INTO generic_log_kv(log_id, key, value, tracked, update_time) VALUES(?, ?, ?, ?, ?)"
                     " ON CONFLICT(log_id, key) DO UPDATE SET value = excluded.value, tracked = excluded.tracked,"
                     " update_time = CASE WHEN value IS excluded.value THEN update_time ELSE excluded.update_time END");
        ok = pair.bind(logId).bind(kv.key).bind(kv.value).bind((int64_t)kv.tracked).bind(t).run();
        Stmt updated(s, "SELECT update_time FROM generic_log_kv WHERE log_id = ? AND key = ?");
        if (ok && updated.bind(logId).bind(kv.key).row()) kv.updated = updated.time(0);
    }
    exec(s, ok ? "COMMIT" : "ROLLBACK");
    return ok;
}

static void *logs(Store *s, GenericLogFilter *f)
{
    GenericLogFilter none;
    if (!f) f = &none;
    std::string sql = "SELECT id, type_uuid, guid, category, sub_category, flags, tracked, creation_time, update_time"
                      " FROM generic_log WHERE 1";
    const ustr *texts[] = {&f->typeUuid, &f->guid, &f->category, &f->subCategory};
    const char *columns[] = {"type_uuid", "guid", "category", "sub_category"};
    for (int i = 0; i < 4; i++)
        if (!texts[i]->empty()) sql += std::string(" AND ") + columns[i] + " = ?";
    if (f->from.init) sql += " AND update_time >= ?";
    if (f->to.init) sql += " AND update_time <= ?";
    for (size_t i = 0; i < f->keyValues.size(); i++)
        sql += " AND EXISTS(SELECT 1 FROM generic_log_kv k WHERE k.log_id = generic_log.id AND k.key = ? AND k.value = ?)";
    sql += " ORDER BY update_time DESC, id DESC";
    if (f->limit) sql += " LIMIT ?";
    Stmt q(s, sql);
    for (int i = 0; i < 4; i++)
        if (!texts[i]->empty()) q.bind(*texts[i]);
    if (f->from.init) q.bind(f->from);
    if (f->to.init) q.bind(f->to);
    for (auto &kv : f->keyValues) q.bind(kv.first).bind(kv.second);
    if (f->limit) q.bind((int64_t)f->limit);
    GenericLogList *list = new GenericLogList();
    while (q.row()) {
        GenericLog log;
        log.typeUuid = q.text(1), log.guid = q.text(2), log.category = q.text(3), log.subCategory = q.text(4);
        log.flags = (uint32_t)q.integer(5), log.tracked = q.integer(6) != 0;
        log.created = q.time(7), log.updated = q.time(8);
        Stmt pairs(s, "SELECT key, value, tracked, update_time FROM generic_log_kv WHERE log_id = ? ORDER BY rowid");
        pairs.bind(q.integer(0));
        while (pairs.row()) log.keyValues.push_back(LogKeyValue{pairs.text(0), pairs.text(1), pairs.integer(2) != 0, pairs.time(3)});
        list->push_back(log);
    }
    return list;
}
API void *CSharp_GeneralDataStore_getLogs__SWIG_0(Store *s, GenericLogFilter *f) { return logs(s, f); }
API void *CSharp_GeneralDataStore_getLogs__SWIG_1(Store *s) { return logs(s, nullptr); }
