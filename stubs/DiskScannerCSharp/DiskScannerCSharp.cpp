/* Stand-in for the native disk scanner library (DiskScannerCSharp.dll, the C++ side of the DiskScannerCSharp
   wrappers) on this machine. ScanDrive walks a real folder tree: the drive letter X maps to the folder that the
   environment variable MELDANIX_DRIVE_X names (C maps to / without it). It builds a FolderData node per folder,
   with a FileAttribute record per file (size, a Win32-style attribute word, creation, last access and last write
   times in local time), totals files, sizes and subfolders under each folder, calls the progress observers once
   per folder with its path and the result observers with the finished tree. Symbolic links are not followed.
   Stop ends a running scan (ScanDrive then returns false and no result is reported); StopCaching, like the lite
   mode, stops keeping the per-file records from then on, while the totals stay complete. The trees handed to the
   observers live as long as the scanner. Entry points follow SWIG's C# conventions, with the director glue of
   the two observer classes. */
#include <dirent.h>
#include <fcntl.h>
#include <sys/stat.h>
#include <atomic>
#include <cctype>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <ctime>
#include <memory>
#include <string>
#include <vector>
#include <algorithm>
#include "../CommonCSharp/meldanix_string.h"

#define API extern "C" __attribute__((visibility("default")))
typedef std::u16string ustr;
typedef void (*ExceptionCallback)(const char *);
typedef void (*DirectorCallback)(void *);
/* Strings leave as the common module's native strings (CommonCSharp), which its MeldanixStringHelper reads and
   frees; string out-parameters are its MeldanixStringReference. */
static void *helper(const ustr &s) { return ms_new(s); }

static ExceptionCallback applicationError;

API void SWIGRegisterExceptionCallbacks_DiskScannerCSharp(ExceptionCallback application) { applicationError = application; }

static const unsigned INIT_SIZE = 256, MAX_ITEMS = 65536;
API unsigned CSharp_INIT_SIZE_get() { return INIT_SIZE; }
API unsigned CSharp_MAX_ITEMS_get() { return MAX_ITEMS; }

/* An array that owns its items: GetAt hands out pointers that stay put while items are added. */
template <class T> struct Array {
    std::vector<std::unique_ptr<T>> items;
    Array() {}
    Array(const Array &o) { *this = o; }
    Array &operator=(const Array &o)
    {
        if (this != &o) {
            items.clear();
            for (const std::unique_ptr<T> &p : o.items) items.emplace_back(new T(*p));
        }
        return *this;
    }
};

struct FileTime {
    int day = 0, month = 0, year = 0, hour = 0, minute = 0;
};
struct FileAttribute {
    int64_t key = 0;
    ustr name;
    FileTime lastAccess, creation, lastWrite;
    uint32_t attributes = 0;
    uint64_t size = 0;
};
typedef Array<FileAttribute> FileAttributeArray;
struct FolderData;
typedef Array<FolderData> FolderDataArray;
struct FolderData {
    int depth = 0;
    int64_t key = 0, totalFiles = 0, totalSize = 0, totalDirectories = 0;
    ustr name;
    FileAttributeArray files;
    FolderDataArray folders;
};
struct DiskScannerObserverData {
    int64_t key = 0;
    uint64_t fileCount = 0, fileSize = 0;
    ustr driveLetter;
    FolderData *directory = nullptr;
    FileAttributeArray *driveFiles = nullptr;
    void *folderMemory = nullptr, *fileMemory = nullptr;
};
struct ProgressObserverData {
    ustr path;
};
struct Observer {
    DirectorCallback receive = nullptr;
};

/* A finished scan: the tree and the data handed to the result observers. */
struct ScanResult {
    FolderData root;
    DiskScannerObserverData data;
};

struct DiskScanner {
    std::atomic<bool> stop{false}, keepFiles{true};
    std::vector<Observer *> observers, progressObservers;
    std::vector<std::unique_ptr<ScanResult>> results;
    int64_t nextKey = 0;
};

/* ---- Value classes: fields by get/set ---- */
#define NEW_DELETE(T)                              \
    API void *CSharp_new_##T() { return new T(); } \
    API void CSharp_delete_##T(T *p) { delete p; }
#define FIELD(T, name, type, member)                                               \
    API void CSharp_##T##_##name##_set(T *p, type v) { p->member = v; }            \
    API type CSharp_##T##_##name##_get(T *p) { return p->member; }
/* Members held by value: get hands out a pointer into the object, set copies the value in. */
#define VALUE(T, name, type, member)                                                   \
    API void CSharp_##T##_##name##_set(T *p, type *v) { if (v) p->member = *v; }       \
    API void *CSharp_##T##_##name##_get(T *p) { return &p->member; }
/* Wide strings (opaque to managed code) come back as owned copies. */
#define WSTRING(T, name, member)                                                       \
    API void CSharp_##T##_##name##_set(T *p, ustr *v) { if (v) p->member = *v; }      \
    API void *CSharp_##T##_##name##_get(T *p) { return new ustr(p->member); }

NEW_DELETE(FileTime)
FIELD(FileTime, m_day, int, day) FIELD(FileTime, m_month, int, month) FIELD(FileTime, m_year, int, year)
FIELD(FileTime, m_hour, int, hour) FIELD(FileTime, m_minute, int, minute)

NEW_DELETE(FileAttribute)
FIELD(FileAttribute, m_key, int64_t, key) WSTRING(FileAttribute, m_fileName, name)
VALUE(FileAttribute, m_ftLastAccess, FileTime, lastAccess) VALUE(FileAttribute, m_ftCreation, FileTime, creation)
VALUE(FileAttribute, m_ftLastWrite, FileTime, lastWrite)
FIELD(FileAttribute, m_Attributes, uint32_t, attributes) FIELD(FileAttribute, m_fileSize, uint64_t, size)
API void *CSharp_FileAttribute_GetFileName(FileAttribute *p) { return helper(p->name); }

NEW_DELETE(FolderData)
FIELD(FolderData, m_depth, int, depth) FIELD(FolderData, m_key, int64_t, key)
FIELD(FolderData, m_totalFileCountUnderMe, int64_t, totalFiles) FIELD(FolderData, m_totalFileSizeUnderMe, int64_t, totalSize)
FIELD(FolderData, m_totalDirectoriesUnderMe, int64_t, totalDirectories) WSTRING(FolderData, m_Name, name)
VALUE(FolderData, m_fileArray, FileAttributeArray, files) VALUE(FolderData, m_folderArray, FolderDataArray, folders)
API void *CSharp_FolderData_GetDirectoryName(FolderData *p) { return helper(p->name); }
API void CSharp_FolderData_DeleteFolderData(FolderData *p) { p->folders.items.clear(); }
API void CSharp_FolderData_DeleteFileAttributes(FolderData *p) { p->files.items.clear(); }

#define ARRAY(A, T)                                                                          \
    NEW_DELETE(A)                                                                            \
    API unsigned CSharp_##A##_Length(A *a) { return (unsigned)a->items.size(); }             \
    API void *CSharp_##A##_GetAt(A *a, unsigned i) { return i < a->items.size() ? a->items[i].get() : nullptr; } \
    API void CSharp_##A##_Add(A *a, T *item) { if (item) a->items.emplace_back(new T(*item)); } \
    API void CSharp_##A##_MakeMemory(A *a) { a->items.reserve(a->items.size() + INIT_SIZE); }
ARRAY(FileAttributeArray, FileAttribute)
ARRAY(FolderDataArray, FolderData)

NEW_DELETE(DiskScannerObserverData)
FIELD(DiskScannerObserverData, m_key, int64_t, key) FIELD(DiskScannerObserverData, m_FileCount, uint64_t, fileCount)
FIELD(DiskScannerObserverData, m_FileSize, uint64_t, fileSize) WSTRING(DiskScannerObserverData, m_DriveLetter, driveLetter)
FIELD(DiskScannerObserverData, m_Directory, FolderData *, directory)
FIELD(DiskScannerObserverData, m_DriveFileArray, FileAttributeArray *, driveFiles)
FIELD(DiskScannerObserverData, m_folderMemory, void *, folderMemory)
FIELD(DiskScannerObserverData, m_fileMemory, void *, fileMemory)
API void *CSharp_DiskScannerObserverData_GetDriveLetter(DiskScannerObserverData *p) { return helper(p->driveLetter); }

NEW_DELETE(ProgressObserverData)
VALUE(ProgressObserverData, m_FileFullPath, ustr, path)
API void *CSharp_ProgressObserverData_GetUpdate(ProgressObserverData *p) { return helper(p->path); }

struct DiskScannerRequest {};
NEW_DELETE(DiskScannerRequest)

/* ---- The observers' director glue: the base ReceiveData does nothing; a managed override is reached through
   the delegate that director_connect hands in. ---- */
#define OBSERVER(T)                                                                                     \
    API void *CSharp_new_##T() { return new Observer(); }                                               \
    API void CSharp_delete_##T(Observer *o) { delete o; }                                               \
    API void CSharp_##T##_ReceiveData(Observer *o, void *data) {}                                       \
    API void CSharp_##T##_director_connect(Observer *o, DirectorCallback receive) { o->receive = receive; }
OBSERVER(NamedDiskScannerObserver)
OBSERVER(NamedProgresssObserver)

static void notify(const std::vector<Observer *> &observers, void *data)
{
    for (Observer *o : std::vector<Observer *>(observers))
        if (o->receive) o->receive(data);
}

/* ---- Scanning ---- */
static FileTime fileTime(time_t when)
{
    struct tm local;
    FileTime t;
    if (localtime_r(&when, &local)) {
        t.day = local.tm_mday, t.month = local.tm_mon + 1, t.year = local.tm_year + 1900;
        t.hour = local.tm_hour, t.minute = local.tm_min;
    }
    return t;
}

enum { FILE_ATTRIBUTE_READONLY = 0x1, FILE_ATTRIBUTE_HIDDEN = 0x2, FILE_ATTRIBUTE_ARCHIVE = 0x20 };

/* Walks path into folder; false when the scan was stopped. */
static bool walk(DiskScanner *scanner, const std::string &path, FolderData &folder)
{
    if (scanner->stop) return false;
    ProgressObserverData progress{ms_from_utf8(path)};
    notify(scanner->progressObservers, &progress);
    DIR *dir = opendir(path.c_str());
    if (!dir) return !scanner->stop;
    std::vector<std::string> names;
    while (struct dirent *entry = readdir(dir))
        if (strcmp(entry->d_name, ".") && strcmp(entry->d_name, "..")) names.push_back(entry->d_name);
    closedir(dir);
    std::sort(names.begin(), names.end());
    for (const std::string &name : names) {
        if (scanner->stop) return false;
        std::string full = path + (path.back() == '/' ? "" : "/") + name;
        struct statx sx;
        if (statx(AT_FDCWD, full.c_str(), AT_SYMLINK_NOFOLLOW, STATX_BASIC_STATS | STATX_BTIME, &sx) != 0) continue;
        if (S_ISDIR(sx.stx_mode)) {
            FolderData *child = new FolderData();
            child->depth = folder.depth + 1;
            child->key = ++scanner->nextKey;
            child->name = ms_from_utf8(name);
            folder.folders.items.emplace_back(child);
            bool finished = walk(scanner, full, *child);
            folder.totalDirectories += 1 + child->totalDirectories;
            folder.totalFiles += child->totalFiles;
            folder.totalSize += child->totalSize;
            if (!finished) return false;
        } else if (S_ISREG(sx.stx_mode)) {
            folder.totalFiles++;
            folder.totalSize += sx.stx_size;
            if (!scanner->keepFiles) continue;
            FileAttribute *file = new FileAttribute();
            file->key = ++scanner->nextKey;
            file->name = ms_from_utf8(name);
            file->size = sx.stx_size;
            file->attributes = FILE_ATTRIBUTE_ARCHIVE | (name[0] == '.' ? FILE_ATTRIBUTE_HIDDEN : 0) |
                               ((sx.stx_mode & 0222) ? 0 : FILE_ATTRIBUTE_READONLY);
            file->lastAccess = fileTime(sx.stx_atime.tv_sec);
            file->lastWrite = fileTime(sx.stx_mtime.tv_sec);
            file->creation = fileTime((sx.stx_mask & STATX_BTIME) ? sx.stx_btime.tv_sec : sx.stx_mtime.tv_sec);
            folder.files.items.emplace_back(file);
        }
    }
    return true;
}

/* The folder a drive letter stands for here: MELDANIX_DRIVE_<letter>, or / for C. */
static std::string driveRoot(const std::string &drive)
{
    if (drive.empty() || !isalpha((unsigned char)drive[0])) return "";
    std::string variable = std::string("MELDANIX_DRIVE_") + (char)toupper((unsigned char)drive[0]);
    const char *root = getenv(variable.c_str());
    if (root && *root) return root;
    return toupper((unsigned char)drive[0]) == 'C' ? "/" : "";
}

API void *CSharp_new_DiskScanner() { return new DiskScanner(); }
API void CSharp_delete_DiskScanner(DiskScanner *s) { delete s; }
API void CSharp_DiskScanner_Stop(DiskScanner *s) { s->stop = true; }
API void CSharp_DiskScanner_StopCaching(DiskScanner *s) { s->keepFiles = false; }
API void CSharp_DiskScanner_Add(DiskScanner *s, Observer *o) { if (o) s->observers.push_back(o); }
API void CSharp_DiskScanner_Remove(DiskScanner *s, Observer *o)
{
    s->observers.erase(std::remove(s->observers.begin(), s->observers.end(), o), s->observers.end());
}
API void CSharp_DiskScanner_AddProgress(DiskScanner *s, Observer *o) { if (o) s->progressObservers.push_back(o); }
API void CSharp_DiskScanner_RemoveProgress(DiskScanner *s, Observer *o)
{
    s->progressObservers.erase(std::remove(s->progressObservers.begin(), s->progressObservers.end(), o),
                               s->progressObservers.end());
}

API unsigned CSharp_DiskScanner_ScanDrive(DiskScanner *s, const char16_t *driveLetter, unsigned enableLite)
{
    ustr drive = driveLetter ? ustr(driveLetter) : ustr();
    std::string letter = ms_to_utf8(drive);
    std::string root = driveRoot(letter);
    struct stat st;
    if (root.empty() || stat(root.c_str(), &st) != 0 || !S_ISDIR(st.st_mode)) {
        if (applicationError) applicationError(("No folder stands for drive " + letter).c_str());
        return 0;
    }
    s->stop = false;
    s->keepFiles = !enableLite;
    std::unique_ptr<ScanResult> result(new ScanResult());
    result->root.key = ++s->nextKey;
    result->root.name = drive;
    if (!walk(s, root, result->root)) return 0;
    DiskScannerObserverData &data = result->data;
    data.key = result->root.key;
    data.driveLetter = drive;
    data.fileCount = result->root.totalFiles;
    data.fileSize = result->root.totalSize;
    data.directory = &result->root;
    data.driveFiles = &result->root.files;
    data.folderMemory = &result->root.folders;
    data.fileMemory = &result->root.files;
    s->results.push_back(std::move(result));
    notify(s->observers, &data);
    return 1;
}
