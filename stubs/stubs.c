// Stand-ins for the native functions that Module calls and no Linux library offers: MFC's
// exceptions and string resources, Win32's resources, Interlocked and WideCharToMultiByte, and the
// C++ library's ios_base, ctype and string errors. A module is its resource script (.rc).
#include <ctype.h>
#include <iconv.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

// Mono's embedding API, exported by the mono executable that runs the assembly.
void *mono_get_corlib(void);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void mono_raise_exception(void *ex);

// Raises the managed exception that Marshal.GetExceptionForHR gives for hr; never returns.
static void raise_hresult(int hr) {
    void *marshal = mono_class_from_name(mono_get_corlib(), "System.Runtime.InteropServices", "Marshal");
    void *args[] = { &hr };
    mono_raise_exception(mono_runtime_invoke(mono_class_get_method_from_name(marshal, "GetExceptionForHR", 1), NULL, args, NULL));
}

void AfxThrowMemoryException(void) { raise_hresult((int)0x8007000E); }

void AfxThrowOleException(int hr) { raise_hresult(hr); }

// The string's size is past the offset asked for: COR_E_ARGUMENTOUTOFRANGE.
void StringRangeError(void *str) { raise_hresult((int)0x80131502); }

// ios_base: state @8, exception mask @12. A state bit that the mask holds raises COR_E_IO.
void IosBaseClear(char *ios, int state, int reraise) {
    *(int *)(ios + 8) = state & 0x17;
    if (*(int *)(ios + 8) & *(int *)(ios + 12))
        raise_hresult((int)0x80131620);
}

typedef struct { unsigned int hand, page; int table, delfl; } ctypevec;

// The C library keeps no locale handle or mask table to hand out: 0 stands for the "C" locale.
ctypevec _Getctype(void) {
    ctypevec ctype = { 0, 0, 0, 0 };
    return ctype;
}

int _Tolower(int ch, const ctypevec *ctype) { return tolower((unsigned char)ch); }

int _Toupper(int ch, const ctypevec *ctype) { return toupper((unsigned char)ch); }

int InterlockedIncrement(int *value) { return __atomic_add_fetch(value, 1, __ATOMIC_SEQ_CST); }

int InterlockedDecrement(int *value) { return __atomic_sub_fetch(value, 1, __ATOMIC_SEQ_CST); }

// Converts with iconv into out, which holds at least out_size bytes; returns the bytes written.
static size_t convert(const char *to, const char *from, char *in, size_t in_size, char *out, size_t out_size) {
    iconv_t cd = iconv_open(to, from);
    char *start = out;
    iconv(cd, &in, &in_size, &out, &out_size);
    iconv_close(cd);
    return out - start;
}

// UTF-8 is this port's ANSI code page, whatever code page is asked for.
int WideCharToMultiByte(unsigned int code_page, unsigned int flags, const uint16_t *wide, int wide_length,
                        char *out, int out_size, const char *default_char, int *used_default) {
    // A UTF-16 unit never takes more than 3 bytes of UTF-8.
    char *buffer = malloc(3 * wide_length + 1);
    int length = (int)convert("UTF-8", "UTF-16LE", (char *)wide, 2 * wide_length, buffer, 3 * wide_length);
    if (out_size != 0) {
        if (length > out_size)
            length = out_size;
        memcpy(out, buffer, length);
    }
    free(buffer);
    return length;
}

// A string block: 16 entries of {UTF-16 length, chars}.
typedef struct block { struct block *next; unsigned int number, size; uint16_t image[]; } block;
typedef struct string { struct string *next; unsigned int id; char *text; } string;
typedef struct module { struct module *next; char *path; string *strings; block *blocks; } module;

static module *modules;

static const char *find_string(module *m, unsigned int id) {
    for (string *s = m->strings; s; s = s->next)
        if (s->id == id)
            return s->text;
    return NULL;
}

// Reads the STRINGTABLE entries, `ID, "text"` or `ID "text"`, of a resource script.
static void read_script(module *m, FILE *file) {
    char line[4096];
    int in_table = 0;
    while (fgets(line, sizeof line, file)) {
        char *p = line + strspn(line, " \t");
        if (strncmp(p, "STRINGTABLE", 11) == 0) {
            in_table = 1;
        } else if (strncmp(p, "END", 3) == 0 || *p == '}') {
            in_table = 0;
        } else if (in_table && isdigit((unsigned char)*p)) {
            char *open = strchr(p, '"'), *close = open ? strrchr(p, '"') : NULL;
            unsigned int id = (unsigned int)strtoul(p, NULL, 0);
            if (!close || close == open)
                continue;
            string *s = malloc(sizeof *s);
            s->id = id;
            s->text = strndup(open + 1, close - open - 1);
            s->next = m->strings;
            m->strings = s;
        }
    }
}

// The module whose resource script is at path, read once and kept loaded; null when it can't be read.
void *GetModuleHandleA(const char *path) {
    module *m;
    for (m = modules; m; m = m->next)
        if (strcmp(m->path, path) == 0)
            return m;
    FILE *file = fopen(path, "r");
    if (!file)
        return NULL;
    m = calloc(1, sizeof *m);
    m->path = strdup(path);
    read_script(m, file);
    fclose(file);
    m->next = modules;
    modules = m;
    return m;
}

// The first loaded module that holds a non-empty string id.
void *AfxFindStringResourceHandle(unsigned int id) {
    for (module *m = modules; m; m = m->next) {
        const char *text = find_string(m, id);
        if (text && *text)
            return m;
    }
    return NULL;
}

// For RT_STRING (6) and an integer name n: string block n, ids (n-1)*16 .. n*16-1, built once.
void *FindResourceA(module *m, const char *name, const char *type) {
    unsigned int number = (unsigned int)(uintptr_t)name, first = (number - 1) * 16, found = 0, size = 0;
    if ((uintptr_t)type != 6 || (uintptr_t)name > 0xFFFF)
        return NULL;
    for (block *b = m->blocks; b; b = b->next)
        if (b->number == number)
            return b;
    // The UTF-16 of each entry is no longer than its UTF-8.
    for (unsigned int i = 0; i < 16; i++) {
        const char *text = find_string(m, first + i);
        found |= text != NULL;
        size += 2 + (text ? 2 * strlen(text) : 0);
    }
    if (!found)
        return NULL;
    block *b = malloc(sizeof *b + size);
    char *entry = (char *)b->image;
    for (unsigned int i = 0; i < 16; i++) {
        const char *text = find_string(m, first + i);
        size_t length = text ? convert("UTF-16LE", "UTF-8", (char *)text, strlen(text), entry + 2, 2 * strlen(text)) : 0;
        *(uint16_t *)entry = (uint16_t)(length / 2);
        entry += 2 + length;
    }
    b->number = number;
    b->size = (unsigned int)(entry - (char *)b->image);
    b->next = m->blocks;
    m->blocks = b;
    return b;
}

void *LoadResource(module *m, block *b) { return b->image; }

void *LockResource(void *image) { return image; }

unsigned int SizeofResource(module *m, block *b) { return b->size; }
