/* Stands in for GenX.dll (RF_GenX64), the native mesh generator SolverM loads from the program
   folder (Genex_PUVODNI.Call) and starts through its export _MeshGenerationListStructureW on the
   task's <name>.GEO file. A plain stand-in that lets the managed code run: it makes the simplest
   mesh of the 1D part of the model, one beam element per straight line of each member macro, and
   writes it beside the .GEO in the files SolverM reads back (Mesh.LoadMesh):
     <name>.XYZ  node coordinates, raw little-endian doubles (x y z; x y for PROG 10 and 15), row
                 i = node i + 1; the model's node numbers are kept as the mesh's node numbers
     <name>.E1D  two int32 node numbers per beam element, row i = element i + 1
     <name>.LIN  "LI <line> <node> <node>": the mesh nodes along each line
     <name>.MTO  "<macro> <member> <line> <first element> <last element> B" (T for a tendon)
   It divides nothing and meshes no surface or solid: a line that is not a straight line of two
   nodes gives the generator's line error 35 (wErrLin) and a surface or solid macro error 11
   (werrNedefPlocha), with their numbers in the error list, as the managed side reads them. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* GenexMessages.GenexWrap: callbacks of the managed side (sequential layout). */
typedef struct {
    int32_t (*IsInterrupt)(void);
    void *ProgressStep;
    void (*ProgressStepSimple)(double progress);
    void *reserve2, *reserve3, *reserve4;
} GenexWrap;

enum { errLin = 35, errSurface = 11, errIo = 14 };

typedef struct { int id; double x[3]; int set; } Node;
typedef struct { int id, n1, n2, straight; } Line;
typedef struct { int id, line; char type; } Macro;

static Node *nodes; static int nNodes, maxNode;
static Line *lines; static int nLines;
static Macro *macros; static int nMacros;

/* UTF-16 (LPWStr) to UTF-8. */
static char *utf8(const uint16_t *w)
{
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(4 * n + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | (c >> 18); *p++ = 0x80 | ((c >> 12) & 63); *p++ = 0x80 | ((c >> 6) & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return s;
}

static Node *findNode(int id)
{
    for (int i = 0; i < nNodes; i++) if (nodes[i].id == id) return &nodes[i];
    return NULL;
}

static Line *findLine(int id)
{
    for (int i = 0; i < nLines; i++) if (lines[i].id == id) return &lines[i];
    return NULL;
}

static FILE *openOut(const char *base, const char *ext, const char *mode)
{
    char *p = malloc(strlen(base) + strlen(ext) + 2);
    sprintf(p, "%s.%s", base, ext);
    FILE *f = fopen(p, mode);
    free(p);
    return f;
}

/* Reads NODE, LINE and MACR records of the .GEO file; returns the PROG code. */
static int readGeo(FILE *f)
{
    char buf[4096], *tok[64];
    int prog = 0;
    while (fgets(buf, sizeof buf, f)) {
        int n = 0;
        for (char *t = strtok(buf, " \t\r\n"); t && n < 64; t = strtok(NULL, " \t\r\n")) tok[n++] = t;
        if (n < 2) continue;
        if (!strcmp(tok[0], "PROG")) prog = atoi(tok[1]);
        else if (!strcmp(tok[0], "NODE")) {
            nodes = realloc(nodes, (nNodes + 1) * sizeof *nodes);
            Node *nd = &nodes[nNodes++];
            memset(nd, 0, sizeof *nd);
            nd->id = atoi(tok[1]);
            if (n > 3 && !strcmp(tok[2], "DUPL")) {
                Node *o = findNode(atoi(tok[3]));
                if (o) memcpy(nd->x, o->x, sizeof nd->x);
            } else
                for (int k = 0; k < 3 && k + 2 < n; k++) nd->x[k] = atof(tok[k + 2]);
            if (nd->id > maxNode) maxNode = nd->id;
        } else if (!strcmp(tok[0], "LINE") && n > 2) {
            lines = realloc(lines, (nLines + 1) * sizeof *lines);
            Line *l = &lines[nLines++];
            l->id = atoi(tok[1]);
            l->straight = !strcmp(tok[2], "STRL") && n == 5;
            l->n1 = n > 3 ? atoi(tok[3]) : 0;
            l->n2 = n > 4 ? atoi(tok[4]) : 0;
        } else if (!strcmp(tok[0], "MACR") && n > 2) {
            macros = realloc(macros, (nMacros + 1) * sizeof *macros);
            Macro *m = &macros[nMacros++];
            m->id = atoi(tok[1]);
            m->line = n > 3 ? atoi(tok[3]) : 0;
            m->type = !strcmp(tok[2], "BEAM") ? 'B' : !strncmp(tok[2], "TEND", 4) ? 'T' : 'S';
        }
    }
    return prog;
}

static int mesh(const char *geo, int32_t *errList, int32_t *errCount)
{
    int capacity = *errCount, nErr = 0, code = 0;
    FILE *f = fopen(geo, "r");
    if (!f) return errIo;
    int prog = readGeo(f);
    fclose(f);

    /* Checks: each macro is a beam or tendon on a straight line between two known nodes. */
    for (int i = 0; i < nMacros; i++) {
        Macro *m = &macros[i];
        Line *l = findLine(m->line);
        int c = m->type == 'S' ? errSurface : (!l || !l->straight || !findNode(l->n1) || !findNode(l->n2)) ? errLin : 0;
        if (!c || (code && c != code)) continue;
        code = c;
        if (nErr < capacity) errList[nErr] = c == errLin ? m->line : m->id;
        nErr++;
    }
    if (code) { *errCount = nErr < capacity ? nErr : capacity; return code; }

    char *base = strdup(geo);
    char *dot = strrchr(base, '.');
    if (dot && strchr(dot, '/') == NULL) *dot = 0;
    FILE *xyz = openOut(base, "XYZ", "wb"), *e1d = openOut(base, "E1D", "wb");
    FILE *lin = openOut(base, "LIN", "w"), *mto = openOut(base, "MTO", "w");
    if (!xyz || !e1d || !lin || !mto) code = errIo;
    else {
        int dim = (prog == 10 || prog == 15) ? 2 : 3;
        for (int id = 1; id <= maxNode; id++) {
            Node *nd = findNode(id);
            double zero[3] = {0, 0, 0};
            fwrite(nd ? nd->x : zero, sizeof(double), dim, xyz);
        }
        for (int i = 0; i < nLines; i++)
            if (lines[i].straight) fprintf(lin, "LI %d %d %d\n", lines[i].id, lines[i].n1, lines[i].n2);
        for (int i = 0, elem = 0; i < nMacros; i++) {
            Line *l = findLine(macros[i].line);
            int32_t en[2] = { l->n1, l->n2 };
            fwrite(en, sizeof(int32_t), 2, e1d);
            elem++;
            fprintf(mto, "%d %d %d %d %d %c\n", macros[i].id, macros[i].id, l->id, elem, elem, macros[i].type);
        }
    }
    if (xyz) fclose(xyz);
    if (e1d) fclose(e1d);
    if (lin) fclose(lin);
    if (mto) fclose(mto);
    free(base);
    *errCount = 0;
    return code;
}

/* Genex_PUVODNI.MeshGenerationList: (path of the .GEO, error list, in: its capacity / out: the
   number of entries, GenexWrap*); 0 when the mesh was written. */
__attribute__((visibility("default")))
int32_t _MeshGenerationListStructureW(const uint16_t *filePath, int32_t *errList, int32_t *errCount, const GenexWrap *wrap)
{
    char *geo = utf8(filePath);
    nodes = NULL; lines = NULL; macros = NULL;
    nNodes = maxNode = nLines = nMacros = 0;
    int32_t code = mesh(geo, errList, errCount);
    free(geo); free(nodes); free(lines); free(macros);
    if (!code && wrap && wrap->ProgressStepSimple) wrap->ProgressStepSimple(100.0);
    return code;
}
