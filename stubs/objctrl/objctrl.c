/* objctrl: plain native stand-in for objctrl.dll, the tamper-protection library of 011 WebUnChange (no file-system filter: it keeps the lists only). */
/*
 * Built with gcc into libobjctrl.so by 011's csproj; Mono finds it for DllImport("objctrl.dll").
 * The three lists (protected objects with their password, excluded paths, trusted processes with
 * their password) live in one text file, one "kind<TAB>password<TAB>path" line each, kind D, N or P.
 * The file is $OBJCTRL_FILE, else objctrl.dat beside this library.
 * Results: 0 done, 1 wrong password, 2 not in the list (or no such directory), 3 already in the
 * list, 4 empty argument, 5 the file can't be written.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define MAXREC 4096
#define LINELEN 8192

typedef struct { char kind; char *pass; char *path; } Rec;
typedef struct { int count; char **items; } FileList;

static Rec recs[MAXREC];
static int nrec;

static const char *DataFile(void)
{
    static char buf[4096];
    const char *env = getenv("OBJCTRL_FILE");
    Dl_info info;
    char *slash;
    if (env && *env)
        return env;
    if (!dladdr((void *)DataFile, &info) || !info.dli_fname)
        return "objctrl.dat";
    snprintf(buf, sizeof buf, "%s", info.dli_fname);
    slash = strrchr(buf, '/');
    snprintf(slash ? slash + 1 : buf, sizeof buf - (slash ? slash + 1 - buf : 0), "objctrl.dat");
    return buf;
}

static void Clear(void)
{
    int i;
    for (i = 0; i < nrec; i++) { free(recs[i].pass); free(recs[i].path); }
    nrec = 0;
}

static void Load(void)
{
    char line[LINELEN];
    FILE *f = fopen(DataFile(), "r");
    Clear();
    if (!f)
        return;
    while (nrec < MAXREC && fgets(line, sizeof line, f)) {
        char *pass, *path;
        line[strcspn(line, "\r\n")] = 0;
        if (!(pass = strchr(line, '\t')) || !(path = strchr(pass + 1, '\t')))
            continue;
        *path++ = 0;
        recs[nrec].kind = line[0];
        recs[nrec].pass = strdup(pass + 1);
        recs[nrec].path = strdup(path);
        nrec++;
    }
    fclose(f);
}

static int Save(void)
{
    int i;
    FILE *f = fopen(DataFile(), "w");
    if (!f)
        return 5;
    for (i = 0; i < nrec; i++)
        fprintf(f, "%c\t%s\t%s\n", recs[i].kind, recs[i].pass, recs[i].path);
    return fclose(f) == 0 ? 0 : 5;
}

static int Find(char kind, const char *path)
{
    int i;
    for (i = 0; i < nrec; i++)
        if (recs[i].kind == kind && strcmp(recs[i].path, path) == 0)
            return i;
    return -1;
}

static int Empty(const char *s) { return s == NULL || *s == 0; }

static int Add(char kind, const char *pass, const char *path)
{
    Load();
    if (Empty(path) || (kind != 'N' && Empty(pass)))
        return 4;
    if (Find(kind, path) >= 0)
        return 3;
    if (nrec == MAXREC)
        return 5;
    recs[nrec].kind = kind;
    recs[nrec].pass = strdup(kind == 'N' ? "" : pass);
    recs[nrec].path = strdup(path);
    nrec++;
    return Save();
}

/* Finds the entry and checks its password (pass NULL: none asked); the index or -(result code). */
static int Check(char kind, const char *pass, const char *path)
{
    int i;
    Load();
    if (Empty(path) || (pass != NULL && Empty(pass)))
        return -4;
    if ((i = Find(kind, path)) < 0)
        return -2;
    if (pass != NULL && strcmp(recs[i].pass, pass) != 0)
        return -1;
    return i;
}

static int Remove(char kind, const char *pass, const char *path)
{
    int i = Check(kind, pass, path);
    if (i < 0)
        return -i;
    free(recs[i].pass);
    free(recs[i].path);
    recs[i] = recs[--nrec];
    return Save();
}

int OnAddDirectory(const char *pass, const char *path)
{
    struct stat st;
    if (!Empty(path) && (stat(path, &st) != 0 || !S_ISDIR(st.st_mode)))
        return 2;
    return Add('D', pass, path);
}

int OnUpdate(const char *oldPass, const char *newPass, const char *obj)
{
    int i = Check('D', oldPass, obj);
    if (i < 0)
        return -i;
    if (Empty(newPass))
        return 4;
    free(recs[i].pass);
    recs[i].pass = strdup(newPass);
    return Save();
}

int OnDelete(const char *pass, const char *obj) { return Remove('D', pass, obj); }
int OnAddProcess(const char *pass, const char *exe) { return Add('P', pass, exe); }
int OnPaDelete(const char *exe, const char *pass) { return Remove('P', pass, exe); }
int OnNoCtrlAdd(const char *path) { return Add('N', "", path); }
int OnNoCtrlDel(const char *obj) { return Remove('N', NULL, obj); }

static FileList *List(char kind)
{
    int i;
    FileList *l = malloc(sizeof *l);
    Load();
    l->count = 0;
    l->items = malloc(sizeof(char *) * (nrec ? nrec : 1));
    for (i = 0; i < nrec; i++)
        if (recs[i].kind == kind)
            l->items[l->count++] = strdup(recs[i].path);
    return l;
}

void *AddGetFileList(void) { return List('D'); }
void *AddGetNoCtrlFileList(void) { return List('N'); }
void *AddGetPAFileList(void) { return List('P'); }

int GetFileListSize(void *list) { return list ? ((FileList *)list)->count : 0; }

/* The list's own string: FreeFileList frees it with the list. */
char *GetFileInFileList(void *list, int index)
{
    FileList *l = list;
    if (!l || index < 0 || index >= l->count)
        return NULL;
    return l->items[index];
}

int FreeFileList(void *list)
{
    int i;
    FileList *l = list;
    if (!l)
        return 4;
    for (i = 0; i < l->count; i++)
        free(l->items[i]);
    free(l->items);
    free(l);
    return 0;
}
