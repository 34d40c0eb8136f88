/*
 * Part of the stand-in for the native meldanix "common" library (see CommonCSharp.cpp): the native
 * meldanix::String that every wrapper's strings pass through (MeldanixStringHelper,
 * MeldanixStringReference), held as UTF-16 code units, and the SWIG callback glue each module's
 * stand-in exports. The oswindowscsharp and templateprocessorcsharp stand-ins include this header,
 * so a string one of them returns is read and freed by CommonCSharp's helper.
 */
#ifndef MELDANIX_STRING_H
#define MELDANIX_STRING_H

#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <string>

struct MeldanixString {
    std::u16string text;
};

/* A new native string owned by the caller (a MeldanixStringHelper frees it). */
static inline MeldanixString *ms_new(const std::u16string &text)
{
    return new MeldanixString{text};
}

static inline std::u16string ms_from_wide(const uint16_t *s)
{
    std::u16string out;
    if (s)
        for (; *s; ++s)
            out += (char16_t)*s;
    return out;
}

/* UTF-8 (the host's strings) to UTF-16. */
static inline std::u16string ms_from_utf8(const std::string &s)
{
    std::u16string out;
    for (size_t i = 0; i < s.size();) {
        unsigned char c = (unsigned char)s[i];
        uint32_t cp = c;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        cp = extra ? (c & (0x3F >> extra)) : c;
        for (int k = 1; k <= extra && i + k < s.size(); ++k)
            cp = (cp << 6) | ((unsigned char)s[i + k] & 0x3F);
        i += extra + 1;
        if (cp >= 0x10000) {
            cp -= 0x10000;
            out += (char16_t)(0xD800 + (cp >> 10));
            out += (char16_t)(0xDC00 + (cp & 0x3FF));
        } else {
            out += (char16_t)cp;
        }
    }
    return out;
}

static inline std::string ms_to_utf8(const std::u16string &s)
{
    std::string out;
    for (size_t i = 0; i < s.size(); ++i) {
        uint32_t cp = s[i];
        if (cp >= 0xD800 && cp < 0xDC00 && i + 1 < s.size())
            cp = 0x10000 + ((cp - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (cp < 0x80) {
            out += (char)cp;
        } else if (cp < 0x800) {
            out += (char)(0xC0 | (cp >> 6));
            out += (char)(0x80 | (cp & 0x3F));
        } else if (cp < 0x10000) {
            out += (char)(0xE0 | (cp >> 12));
            out += (char)(0x80 | ((cp >> 6) & 0x3F));
            out += (char)(0x80 | (cp & 0x3F));
        } else {
            out += (char)(0xF0 | (cp >> 18));
            out += (char)(0x80 | ((cp >> 12) & 0x3F));
            out += (char)(0x80 | ((cp >> 6) & 0x3F));
            out += (char)(0x80 | (cp & 0x3F));
        }
    }
    return out;
}

/* SWIG's callback registration: the managed PINVOKE class hands over the delegates that set a
 * pending exception; swig_throw(module's table, message) raises an ApplicationException. */
typedef void (*SwigExceptionCallback)(const char *message);
#define SWIG_CALLBACK_GLUE(module)                                                                   \
    static SwigExceptionCallback swig_exception_callbacks[11];                                       \
    extern "C" void SWIGRegisterExceptionCallbacks_##module(                                         \
        SwigExceptionCallback a0, SwigExceptionCallback a1, SwigExceptionCallback a2,                \
        SwigExceptionCallback a3, SwigExceptionCallback a4, SwigExceptionCallback a5,                \
        SwigExceptionCallback a6, SwigExceptionCallback a7, SwigExceptionCallback a8,                \
        SwigExceptionCallback a9, SwigExceptionCallback a10)                                         \
    {                                                                                                \
        SwigExceptionCallback all[11] = {a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10};               \
        memcpy(swig_exception_callbacks, all, sizeof all);                                           \
    }                                                                                                \
    extern "C" void SWIGRegisterExceptionArgumentCallbacks_##module(void *, void *, void *) {}      \
    extern "C" void SWIGRegisterStringCallback_##module(void *) {}                                  \
    static void swig_throw_application(const std::string &message)                                   \
    {                                                                                                \
        if (swig_exception_callbacks[0])                                                             \
            swig_exception_callbacks[0](message.c_str());                                            \
    }

#endif
