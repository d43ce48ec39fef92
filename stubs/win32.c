/* Stand-in for the Windows DLLs the program imports (kernel32, shell32, user32, gdi32), built as
   libwin32.so; each assembly's .config maps those DLL names here. Only the called functions. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <fnmatch.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include <cairo.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

typedef int BOOL;
#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

/* ---------------------------------------------------------------- shared helpers */

/* A Windows path with backslashes, as a Linux path (malloc'd). */
static char *unix_path(const char *p)
{
	char *s = strdup(p ? p : "");
	for (char *c = s; *c; c++)
		if (*c == '\\')
			*c = '/';
	return s;
}

/* Seconds and nanoseconds since 1970 as a FILETIME value: 100 ns units since 1601 UTC. */
#define EPOCH_DIFF 11644473600LL
static uint64_t to_filetime(struct timespec t)
{
	return (uint64_t)(t.tv_sec + EPOCH_DIFF) * 10000000ULL + (uint64_t)(t.tv_nsec / 100);
}

/* ---------------------------------------------------------------- kernel32 */

typedef struct { uint32_t low, high; } FILETIME;

static uint64_t ft_get(const FILETIME *f) { return ((uint64_t)f->high << 32) | f->low; }
static void ft_set(FILETIME *f, uint64_t v) { f->low = (uint32_t)v; f->high = (uint32_t)(v >> 32); }

/* WIN32_FIND_DATA as Mono marshals the program's FindData (strings as UTF-8 char arrays). */
typedef struct {
	uint32_t attributes;
	FILETIME creation, access, write;
	uint32_t size_high, size_low;
	uint32_t reserved0, reserved1;
	char name[260];
	char alt_name[14];
} FIND_DATA;

typedef struct {
	char *dir;	/* folder, ending with '/' */
	char **names;	/* matching names, "." and ".." first */
	int count, next;
} FIND_STATE;

/* Windows matching: case-insensitive, and a final ".*" also matches a name without a dot,
   so "*.*" matches every name. */
static int pattern_match(const char *pat, const char *name)
{
	if (fnmatch(pat, name, FNM_CASEFOLD) == 0)
		return 1;
	size_t n = strlen(pat);
	if (n >= 2 && strcmp(pat + n - 2, ".*") == 0) {
		char *p = strndup(pat, n - 2);
		int r = fnmatch(p, name, FNM_CASEFOLD) == 0 && strchr(name, '.') == NULL;
		free(p);
		return r;
	}
	return 0;
}

static int dots_rank(const char *s)
{
	return strcmp(s, ".") == 0 ? 0 : strcmp(s, "..") == 0 ? 1 : 2;
}

static int compare_names(const void *a, const void *b)
{
	const char *x = *(char *const *)a, *y = *(char *const *)b;
	int r = dots_rank(x) - dots_rank(y);
	return r ? r : strcasecmp(x, y);
}

/* Fills fd from the entry's stat; 0 when the entry can no longer be read. */
static int fill_find_data(FIND_STATE *st, const char *name, FIND_DATA *fd)
{
	char path[PATH_MAX];
	struct statx sx;
	snprintf(path, sizeof path, "%s%s", st->dir, name);
	if (statx(AT_FDCWD, path, 0, STATX_BASIC_STATS | STATX_BTIME, &sx) != 0 &&
	    statx(AT_FDCWD, path, AT_SYMLINK_NOFOLLOW, STATX_BASIC_STATS | STATX_BTIME, &sx) != 0)
		return 0;
	memset(fd, 0, sizeof *fd);
	int hidden = name[0] == '.' && dots_rank(name) == 2;
	if (S_ISDIR(sx.stx_mode))
		fd->attributes = 0x10 | (hidden ? 0x2 : 0);
	else
		fd->attributes = hidden ? (0x20 | 0x2) : 0x80;
	struct timespec m = { sx.stx_mtime.tv_sec, sx.stx_mtime.tv_nsec };
	struct timespec a = { sx.stx_atime.tv_sec, sx.stx_atime.tv_nsec };
	struct timespec c = (sx.stx_mask & STATX_BTIME)
		? (struct timespec){ sx.stx_btime.tv_sec, sx.stx_btime.tv_nsec }
		: (struct timespec){ sx.stx_ctime.tv_sec, sx.stx_ctime.tv_nsec };
	ft_set(&fd->creation, to_filetime(c));
	ft_set(&fd->access, to_filetime(a));
	ft_set(&fd->write, to_filetime(m));
	uint64_t size = S_ISDIR(sx.stx_mode) ? 0 : sx.stx_size;
	fd->size_high = (uint32_t)(size >> 32);
	fd->size_low = (uint32_t)size;
	snprintf(fd->name, sizeof fd->name, "%s", name);
	return 1;
}

static void free_state(FIND_STATE *st)
{
	for (int i = 0; i < st->count; i++)
		free(st->names[i]);
	free(st->names);
	free(st->dir);
	free(st);
}

intptr_t FindNextFile(void *h, FIND_DATA *fd);

void *FindFirstFile(const char *spec, FIND_DATA *fd)
{
	char *path = unix_path(spec);
	char *slash = strrchr(path, '/');
	const char *pat = slash ? slash + 1 : path;
	FIND_STATE *st = calloc(1, sizeof *st);
	if (slash) {
		st->dir = strndup(path, slash - path + 1);
	} else {
		st->dir = strdup("");
	}
	DIR *d = opendir(*st->dir ? st->dir : ".");
	if (d) {
		struct dirent *e;
		while ((e = readdir(d)) != NULL) {
			if (!pattern_match(pat, e->d_name))
				continue;
			st->names = realloc(st->names, (st->count + 1) * sizeof *st->names);
			st->names[st->count++] = strdup(e->d_name);
		}
		closedir(d);
		qsort(st->names, st->count, sizeof *st->names, compare_names);
	}
	free(path);
	if (FindNextFile(st, fd))
		return st;
	free_state(st);
	errno = ENOENT;
	return INVALID_HANDLE_VALUE;
}

intptr_t FindNextFile(void *h, FIND_DATA *fd)
{
	FIND_STATE *st = h;
	if (h == NULL || h == INVALID_HANDLE_VALUE)
		return 0;
	while (st->next < st->count)
		if (fill_find_data(st, st->names[st->next++], fd))
			return 1;
	return 0;
}

BOOL FindClose(void *h)
{
	if (h == NULL || h == INVALID_HANDLE_VALUE)
		return 0;
	free_state(h);
	return 1;
}

int CompareFileTime(const FILETIME *a, const FILETIME *b)
{
	uint64_t x = ft_get(a), y = ft_get(b);
	return x < y ? -1 : x > y ? 1 : 0;
}

/* Like Windows, the offset in force now (daylight saving included) is added. */
BOOL FileTimeToLocalFileTime(const FILETIME *utc, FILETIME *local)
{
	time_t now = time(NULL);
	struct tm tm;
	localtime_r(&now, &tm);
	ft_set(local, ft_get(utc) + (int64_t)tm.tm_gmtoff * 10000000LL);
	return 1;
}

typedef struct {
	uint16_t year, month, day_of_week, day, hour, minute, second, milliseconds;
} SYSTEMTIME;

BOOL FileTimeToSystemTime(const FILETIME *ft, SYSTEMTIME *st)
{
	uint64_t v = ft_get(ft);
	if (v >> 63)
		return 0;
	time_t secs = (time_t)(v / 10000000ULL) - EPOCH_DIFF;
	struct tm tm;
	if (!gmtime_r(&secs, &tm))
		return 0;
	st->year = tm.tm_year + 1900;
	st->month = tm.tm_mon + 1;
	st->day_of_week = tm.tm_wday;
	st->day = tm.tm_mday;
	st->hour = tm.tm_hour;
	st->minute = tm.tm_min;
	st->second = tm.tm_sec;
	st->milliseconds = (v / 10000ULL) % 1000;
	return 1;
}

/* Windows' RtlZeroMemory returns nothing; the program reads a BOOL, so TRUE is given. */
BOOL RtlZeroMemory(void *p, int len)
{
	if (p && len > 0)
		memset(p, 0, (size_t)len);
	return 1;
}

/* ---------------------------------------------------------------- shell32 */

/* SHFILEINFO as Mono marshals the program's declaration. */
typedef struct {
	void *icon;
	int icon_index;
	uint32_t attributes;
	char display_name[260];
	char type_name[80];
} SHFILEINFO;

/* libgdiplus (already loaded by System.Drawing): an HICON there is a bitmap. */
extern int GdipCreateBitmapFromScan0(int w, int h, int stride, int format, void *scan0, void **bmp);
extern int GdipCreateHICONFromBitmap(void *bmp, void **hicon);
extern int GdipDisposeImage(void *img);
typedef struct { uint32_t version; void *callback; BOOL no_thread, no_codecs; } GDIPLUS_INPUT;
extern int GdiplusStartup(uintptr_t *token, const GDIPLUS_INPUT *in, void *out);
#define PIXEL_FORMAT_32BPP_ARGB 0x26200A
#define GDIP_NOT_INITIALIZED 18

static void *blank_small_icon(void)
{
	void *bmp = NULL, *icon = NULL;
	int r = GdipCreateBitmapFromScan0(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bmp);
	if (r == GDIP_NOT_INITIALIZED) {
		uintptr_t token;
		GDIPLUS_INPUT in = { 1, NULL, 0, 0 };
		GdiplusStartup(&token, &in, NULL);
		r = GdipCreateBitmapFromScan0(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &bmp);
	}
	if (r != 0)
		return NULL;
	GdipCreateHICONFromBitmap(bmp, &icon);
	GdipDisposeImage(bmp);
	return icon;
}

#define SHGFI_ICON 0x100
#define SHGFI_TYPENAME 0x400

/* Type name from the extension ("TXT File", "File" without one) and a blank 16x16 icon. */
intptr_t SHGetFileInfo(const char *path, uint32_t file_attributes, SHFILEINFO *info,
		       uint32_t size, uint32_t flags)
{
	if (info == NULL)
		return 0;
	char *p = unix_path(path);
	const char *base = strrchr(p, '/') ? strrchr(p, '/') + 1 : p;
	const char *dot = strrchr(base, '.');
	if (flags & SHGFI_TYPENAME) {
		if (dot && dot[1]) {
			snprintf(info->type_name, sizeof info->type_name, "%s File", dot + 1);
			size_t n = strlen(dot + 1);
			for (size_t i = 0; i < n && i < sizeof info->type_name; i++)
				if (info->type_name[i] >= 'a' && info->type_name[i] <= 'z')
					info->type_name[i] -= 'a' - 'A';
		} else {
			snprintf(info->type_name, sizeof info->type_name, "File");
		}
	}
	free(p);
	if (flags & SHGFI_ICON) {
		info->icon = blank_small_icon();
		info->icon_index = 0;
		if (info->icon == NULL)
			return 0;
	}
	return 1;
}

/* SHFILEOPSTRUCT as Mono marshals the program's declaration. */
typedef struct {
	int hwnd;
	int func;
	const char *from;
	const char *to;
	int flags;
	BOOL any_aborted;
	int name_mappings;
	const char *progress_title;
} SHFILEOPSTRUCT;

#define FO_DELETE 3
#define FOF_ALLOWUNDO 0x40

static void mkdirs(const char *path)
{
	char *s = strdup(path);
	for (char *c = s + 1; *c; c++)
		if (*c == '/') {
			*c = 0;
			mkdir(s, 0700);
			*c = '/';
		}
	mkdir(s, 0700);
	free(s);
}

/* The home trash of the freedesktop.org trash specification. */
static char *trash_dir(void)
{
	const char *data = getenv("XDG_DATA_HOME");
	char *t;
	if (data && *data)
		asprintf(&t, "%s/Trash", data);
	else
		asprintf(&t, "%s/.local/share/Trash", getenv("HOME") ? getenv("HOME") : "");
	return t;
}

/* Moves one file or folder to the trash with its .trashinfo; 0 on success. */
static int move_to_trash(const char *name)
{
	char *src = unix_path(name);
	size_t n = strlen(src);
	while (n > 1 && src[n - 1] == '/')
		src[--n] = 0;
	char *abs = NULL;
	if (src[0] == '/') {
		abs = strdup(src);
	} else {
		char cwd[PATH_MAX];
		asprintf(&abs, "%s/%s", getcwd(cwd, sizeof cwd) ? cwd : "", src);
	}
	struct stat sb;
	int ret = 2; /* ERROR_FILE_NOT_FOUND */
	if (lstat(abs, &sb) != 0)
		goto done;

	char *trash = trash_dir(), *files, *info;
	asprintf(&files, "%s/files", trash);
	asprintf(&info, "%s/info", trash);
	mkdirs(files);
	mkdirs(info);

	/* Reserve a free name by creating its info file exclusively: "name", "name.2", ... */
	const char *base = strrchr(abs, '/') + 1;
	char *info_path = NULL, *dest = NULL;
	int fd = -1;
	for (int i = 1; fd < 0 && i < 10000; i++) {
		free(info_path);
		free(dest);
		if (i == 1) {
			asprintf(&info_path, "%s/%s.trashinfo", info, base);
			asprintf(&dest, "%s/%s", files, base);
		} else {
			asprintf(&info_path, "%s/%s.%d.trashinfo", info, base, i);
			asprintf(&dest, "%s/%s.%d", files, base, i);
		}
		fd = open(info_path, O_WRONLY | O_CREAT | O_EXCL, 0600);
		if (fd < 0 && errno != EEXIST)
			break;
	}
	ret = 5; /* ERROR_ACCESS_DENIED */
	if (fd >= 0) {
		FILE *f = fdopen(fd, "w");
		time_t now = time(NULL);
		struct tm tm;
		char date[32];
		localtime_r(&now, &tm);
		strftime(date, sizeof date, "%Y-%m-%dT%H:%M:%S", &tm);
		fputs("[Trash Info]\nPath=", f);
		for (const unsigned char *c = (const unsigned char *)abs; *c; c++)
			if ((*c >= 'a' && *c <= 'z') || (*c >= 'A' && *c <= 'Z') ||
			    (*c >= '0' && *c <= '9') || strchr("/-_.~", *c))
				fputc(*c, f);
			else
				fprintf(f, "%%%02X", *c);
		fprintf(f, "\nDeletionDate=%s\n", date);
		fclose(f);
		if (rename(abs, dest) == 0) {
			ret = 0;
		} else {
			fprintf(stderr, "SHFileOperation: cannot move %s to the trash: %s\n", abs,
				strerror(errno));
			unlink(info_path);
		}
	}
	free(info_path);
	free(dest);
	free(files);
	free(info);
	free(trash);
done:
	free(abs);
	free(src);
	return ret;
}

/* FO_DELETE with FOF_ALLOWUNDO: the named file or folder goes to the trash. pFrom is a
   double-null-terminated list on Windows, but Mono's marshalling ends the string at its first
   null, so only the first name can arrive: reading further would leave the buffer. */
int SHFileOperation(SHFILEOPSTRUCT *op)
{
	if (op == NULL || op->func != FO_DELETE || !(op->flags & FOF_ALLOWUNDO) || op->from == NULL)
		return 0x78; /* ERROR_CALL_NOT_IMPLEMENTED */
	op->any_aborted = 0;
	return *op->from ? move_to_trash(op->from) : 0;
}

/* SHELLEXECUTEINFO as Mono marshals the program's declaration (only the strings are read). */
typedef struct {
	int size;
	int mask;
	int hwnd;
	const char *verb;
	const char *file;
	const char *parameters;
	const char *directory;
	int show;
	int inst_app;
	int id_list;
	const char *class_name;
	int hkey_class, hot_key, icon, process;
} SHELLEXECUTEINFO;

static void print_date(const char *label, struct timespec t)
{
	struct tm tm;
	char s[64];
	localtime_r(&t.tv_sec, &tm);
	strftime(s, sizeof s, "%Y-%m-%d %H:%M:%S", &tm);
	fprintf(stderr, "  %s: %s\n", label, s);
}

/* The verb "properties": no property sheet here, the file's name, size and dates go to stderr. */
BOOL ShellExecuteEx(SHELLEXECUTEINFO *sei)
{
	if (sei == NULL || sei->verb == NULL || strcasecmp(sei->verb, "properties") != 0 ||
	    sei->file == NULL)
		return 0;
	char *path = unix_path(sei->file);
	struct stat sb;
	if (stat(path, &sb) != 0) {
		fprintf(stderr, "Properties of %s: %s\n", path, strerror(errno));
		free(path);
		return 0;
	}
	fprintf(stderr, "Properties of %s\n  %s, %lld bytes\n", path,
		S_ISDIR(sb.st_mode) ? "folder" : "file", (long long)sb.st_size);
	print_date("modified", sb.st_mtim);
	print_date("accessed", sb.st_atim);
	print_date("changed", sb.st_ctim);
	free(path);
	return 1;
}

/* ---------------------------------------------------------------- user32 */

#define EM_LINEINDEX 0xBB
#define EM_LINEFROMCHAR 0xC9
#define EM_GETSCROLLPOS 0x4DD
#define EM_SETSCROLLPOS 0x4DE

/* The text-box messages are answered by the control itself, through Win32Stub.TextBoxMessages
   in Win32Stub.dll (beside this library). */
static MonoMethod *text_box_method(void)
{
	static MonoMethod *method;
	if (method)
		return method;
	Dl_info dl;
	if (!dladdr((void *)text_box_method, &dl) || dl.dli_fname == NULL)
		return NULL;
	char path[PATH_MAX];
	const char *slash = strrchr(dl.dli_fname, '/');
	snprintf(path, sizeof path, "%.*sWin32Stub.dll",
		 slash ? (int)(slash - dl.dli_fname + 1) : 0, dl.dli_fname);
	MonoAssembly *assembly = mono_domain_assembly_open(mono_domain_get(), path);
	if (assembly == NULL) {
		fprintf(stderr, "SendMessage: cannot load %s\n", path);
		return NULL;
	}
	MonoClass *cls = mono_class_from_name(mono_assembly_get_image(assembly), "Win32Stub",
					      "TextBoxMessages");
	method = cls ? mono_class_get_method_from_name(cls, "SendMessage", 4) : NULL;
	return method;
}

intptr_t SendMessage(void *hwnd, unsigned int msg, int wparam, intptr_t lparam)
{
	if (msg != EM_LINEINDEX && msg != EM_LINEFROMCHAR && msg != EM_GETSCROLLPOS &&
	    msg != EM_SETSCROLLPOS)
		return 0;
	MonoMethod *m = text_box_method();
	if (m == NULL)
		return 0;
	int imsg = (int)msg;
	void *args[4] = { &hwnd, &imsg, &wparam, &lparam };
	MonoObject *exc = NULL;
	MonoObject *r = mono_runtime_invoke(m, NULL, args, &exc);
	if (exc || r == NULL)
		return 0;
	return *(int *)mono_object_unbox(r);
}

void *GetDlgItem(void *dialog, int id)
{
	return NULL;
}

/* ---------------------------------------------------------------- gdi32 */

/* Graphics.GetHdc() under Mono gives libgdiplus' graphics object: a backend int, then its
   cairo_t. */
typedef struct {
	int backend;
	cairo_t *ct;
} GDIP_GRAPHICS;

#define SRCCOPY 0xCC0020
#define SRCAND 0x8800C6

int BitBlt(void *hdc_dest, int x, int y, int width, int height, void *hdc_src, int x_src,
	   int y_src, int rop)
{
	if (hdc_dest == NULL || hdc_src == NULL)
		return 0;
	cairo_t *dst = ((GDIP_GRAPHICS *)hdc_dest)->ct;
	cairo_t *src = ((GDIP_GRAPHICS *)hdc_src)->ct;
	if (dst == NULL || src == NULL || (rop != SRCCOPY && rop != SRCAND))
		return 0;
	cairo_surface_t *source = cairo_get_target(src);
	cairo_surface_flush(source);
	cairo_save(dst);
	cairo_identity_matrix(dst);
	cairo_set_source_surface(dst, source, x - x_src, y - y_src);
	cairo_set_operator(dst, rop == SRCCOPY ? CAIRO_OPERATOR_SOURCE : CAIRO_OPERATOR_MULTIPLY);
	cairo_rectangle(dst, x, y, width, height);
	cairo_fill(dst);
	cairo_restore(dst);
	cairo_surface_flush(cairo_get_target(dst));
	return 1;
}
