/*
 * Stand-in for the native "oswindows" module behind oswindowscsharp (DllImport "oswindowscsharp"),
 * a plain stand-in of the Windows host: there is no event log, network-adapter dialog or help pane
 * here. Diagnostic events read their fields from the values they are built from (none here, so they
 * read as not passed, zero and empty); the network dialog and the help launch report failure.
 */
#include "../CommonCSharp/meldanix_string.h"

#define API extern "C"
typedef int BOOL;

SWIG_CALLBACK_GLUE(oswindowscsharp)

/* An event-log query: the channel and the provider whose results an event type reads. */
struct QueryParameters {
    const char *channel;
    const char *provider;
};
/* The fields of a native date. */
struct EventDateTime {
    uint32_t year, month, day, hour, minute, second;
};
struct MemoryDiagnosticEvent {
    bool passed;
    EventDateTime dateTime;
    uint32_t testDuration, pagesTested, pagesUntested, badPages;
};
struct DiskDiagnosticEvent {
    bool passed;
    EventDateTime dateTime;
    std::u16string friendlyName, hardwareId, volumeNames;
};
struct NetworkUtils {
};

API int CSharp_MELDANIX_MAX_PRINTABLE_CHAR_get() { return 0x7E; }
API BOOL CSharp_LaunchVistaHelp(const uint16_t *) { return 0; }

API NetworkUtils *CSharp_new_NetworkUtils() { return new NetworkUtils(); }
API void CSharp_delete_NetworkUtils(NetworkUtils *n) { delete n; }
API BOOL CSharp_NetworkUtils_displayNetworkPropertiesDialog(const uint16_t *) { return 0; }

/* A native date: null or not, none is readable here, so the event time reads as zero. */
API EventDateTime *CSharp_new_EventDateTime(void *) { return new EventDateTime(); }
API void CSharp_delete_EventDateTime(EventDateTime *t) { delete t; }
API void *CSharp_EventDateTime_meldanixDateTime(EventDateTime *) { return nullptr; }
API uint32_t CSharp_EventDateTime_year(EventDateTime *t) { return t->year; }
API uint32_t CSharp_EventDateTime_month(EventDateTime *t) { return t->month; }
API uint32_t CSharp_EventDateTime_day(EventDateTime *t) { return t->day; }
API uint32_t CSharp_EventDateTime_hour(EventDateTime *t) { return t->hour; }
API uint32_t CSharp_EventDateTime_minute(EventDateTime *t) { return t->minute; }
API uint32_t CSharp_EventDateTime_second(EventDateTime *t) { return t->second; }

API QueryParameters *CSharp_MemoryDiagnosticEvent_queryParameters()
{
    static QueryParameters q = {"System", "Microsoft-Windows-MemoryDiagnostics-Results"};
    return &q;
}
API MemoryDiagnosticEvent *CSharp_new_MemoryDiagnosticEvent(void *) { return new MemoryDiagnosticEvent(); }
API void CSharp_delete_MemoryDiagnosticEvent(MemoryDiagnosticEvent *e) { delete e; }
API BOOL CSharp_MemoryDiagnosticEvent_passed(MemoryDiagnosticEvent *e) { return e->passed; }
API EventDateTime *CSharp_MemoryDiagnosticEvent_dateTime(MemoryDiagnosticEvent *e) { return new EventDateTime(e->dateTime); }
API uint32_t CSharp_MemoryDiagnosticEvent_testDuration(MemoryDiagnosticEvent *e) { return e->testDuration; }
API uint32_t CSharp_MemoryDiagnosticEvent_numberPagesTested(MemoryDiagnosticEvent *e) { return e->pagesTested; }
API uint32_t CSharp_MemoryDiagnosticEvent_numberPagesUntested(MemoryDiagnosticEvent *e) { return e->pagesUntested; }
API uint32_t CSharp_MemoryDiagnosticEvent_numberBadPages(MemoryDiagnosticEvent *e) { return e->badPages; }

API QueryParameters *CSharp_DiskDiagnosticEvent_queryParameters()
{
    static QueryParameters q = {"Microsoft-Windows-Diagnosis-Scheduled/Operational", "Microsoft-Windows-Diagnosis-Scheduled"};
    return &q;
}
API DiskDiagnosticEvent *CSharp_new_DiskDiagnosticEvent(void *) { return new DiskDiagnosticEvent(); }
API void CSharp_delete_DiskDiagnosticEvent(DiskDiagnosticEvent *e) { delete e; }
API BOOL CSharp_DiskDiagnosticEvent_passed(DiskDiagnosticEvent *e) { return e->passed; }
API EventDateTime *CSharp_DiskDiagnosticEvent_dateTime(DiskDiagnosticEvent *e) { return new EventDateTime(e->dateTime); }
API MeldanixString *CSharp_DiskDiagnosticEvent_diskFriendlyName(DiskDiagnosticEvent *e) { return ms_new(e->friendlyName); }
API MeldanixString *CSharp_DiskDiagnosticEvent_diskHardwareId(DiskDiagnosticEvent *e) { return ms_new(e->hardwareId); }
API MeldanixString *CSharp_DiskDiagnosticEvent_diskVolumeNames(DiskDiagnosticEvent *e) { return ms_new(e->volumeNames); }
