/* Stands in for CrossSectionF64.dll, the native cross-section solver that
   GALVENO.K2Solver.CrossSectionF (030_AnalysisModelCreator) calls through its export
   cs_crosssection (Cdecl). It works out for real, from the finite-element mesh of the section it
   is given, the characteristics it hands back in CsChar: the modulus-weighted area, first and
   second moments, centroid, principal moments and angle (integrated exactly over each element),
   and the torsional stiffness from the Saint-Venant warping function, solved on the mesh with
   linear triangles (a quadrilateral is split along its 0-2 diagonal). The warping function of
   each node is written to the first column of w; the other two columns of w and the element
   stresses sig are left at zero (the stand-in solves no shear problem).

   Input, as CrossSectionFHelper.AdaptMesh lays it out (columns one after another):
     xg[2*ng]   all X coordinates, then all Y coordinates of the nodes;
     el[4*ne]   node ids (from 1) of corner k of element i at el[i + k*ne] (a triangle repeats its
                third node in the fourth column);
     mat[3*ne]  E, G and Poisson's ratio of element i at mat[i], mat[i+ne], mat[i+2*ne].
   *test is set to 0 (CrossSectionFStatus.None) when solved, 1 (Error) for an empty or degenerate
   mesh or a node id out of range. */
#include <math.h>
#include <stdlib.h>
#include <string.h>

/* GALVENO.K2Solver.CsChar (sequential layout): modulus-weighted values; the moments of inertia
   about axes through the centroid parallel to X and Y. */
typedef struct {
    double EA;    /* sum E*A */
    double ESx;   /* sum E * first moment about the X axis (integral of y) */
    double ESy;   /* sum E * first moment about the Y axis (integral of x) */
    double Cgx;   /* centroid x = ESy / EA */
    double Cgy;   /* centroid y = ESx / EA */
    double EIx;   /* sum E * integral of (y - Cgy)^2 */
    double EIy;   /* sum E * integral of (x - Cgx)^2 */
    double EIxy;  /* sum E * integral of (x - Cgx)(y - Cgy) */
    double EI1;   /* major principal value */
    double EI2;   /* minor principal value */
    double Alpha; /* angle of the major principal axis from X, radians */
    double GIt;   /* torsional stiffness (Saint-Venant) */
} CsChar;

/* Integrals of 1, x, y, x^2, y^2, xy over the polygon p (n corners), signed by its winding. */
static void polygon_integrals(const double *px, const double *py, int n, double r[6])
{
    memset(r, 0, 6 * sizeof(double));
    for (int i = 0; i < n; i++) {
        int j = (i + 1) % n;
        double xi = px[i], yi = py[i], xj = px[j], yj = py[j];
        double c = xi * yj - xj * yi;
        r[0] += c / 2.0;
        r[1] += (xi + xj) * c / 6.0;
        r[2] += (yi + yj) * c / 6.0;
        r[3] += (xi * xi + xi * xj + xj * xj) * c / 12.0;
        r[4] += (yi * yi + yi * yj + yj * yj) * c / 12.0;
        r[5] += (xi * yj + 2 * xi * yi + 2 * xj * yj + xj * yi) * c / 24.0;
    }
}

/* Solves a x = b (n unknowns, a row-major) by Gauss elimination with partial pivoting. */
static int solve(double *a, double *b, int n)
{
    for (int k = 0; k < n; k++) {
        int p = k;
        for (int i = k + 1; i < n; i++)
            if (fabs(a[(size_t)i * n + k]) > fabs(a[(size_t)p * n + k])) p = i;
        if (fabs(a[(size_t)p * n + k]) < 1e-300) return 1;
        if (p != k) {
            for (int j = 0; j < n; j++) {
                double t = a[(size_t)k * n + j]; a[(size_t)k * n + j] = a[(size_t)p * n + j]; a[(size_t)p * n + j] = t;
            }
            double t = b[k]; b[k] = b[p]; b[p] = t;
        }
        for (int i = k + 1; i < n; i++) {
            double f = a[(size_t)i * n + k] / a[(size_t)k * n + k];
            if (f == 0) continue;
            for (int j = k; j < n; j++) a[(size_t)i * n + j] -= f * a[(size_t)k * n + j];
            b[i] -= f * b[k];
        }
    }
    for (int i = n - 1; i >= 0; i--) {
        double s = b[i];
        for (int j = i + 1; j < n; j++) s -= a[(size_t)i * n + j] * b[j];
        b[i] = s / a[(size_t)i * n + i];
    }
    return 0;
}

/* The triangles of the mesh: element i gives (0,1,2) and, for a quadrilateral, (0,2,3). */
static int triangles(const int *el, int ne, int ng, int (*tri)[4])
{
    int nt = 0;
    for (int i = 0; i < ne; i++) {
        int n0 = el[i] - 1, n1 = el[i + ne] - 1, n2 = el[i + 2 * ne] - 1, n3 = el[i + 3 * ne] - 1;
        if (n0 < 0 || n1 < 0 || n2 < 0 || n3 < 0 || n0 >= ng || n1 >= ng || n2 >= ng || n3 >= ng) return -1;
        tri[nt][0] = n0; tri[nt][1] = n1; tri[nt][2] = n2; tri[nt][3] = i; nt++;
        if (n3 != n2) { tri[nt][0] = n0; tri[nt][1] = n2; tri[nt][2] = n3; tri[nt][3] = i; nt++; }
    }
    return nt;
}

void cs_crosssection(int *test, const double *xg, int ng, const int *el, int ne,
                     const double *mat, CsChar *cs, double *w, double *sig)
{
    const double *X = xg, *Y = xg + ng;
    memset(cs, 0, sizeof(CsChar));
    memset(w, 0, sizeof(double) * 3 * (size_t)ng);
    memset(sig, 0, sizeof(double) * 48 * (size_t)ne);
    *test = 1;
    if (ng < 3 || ne < 1) return;

    int (*tri)[4] = malloc(sizeof(int[4]) * 2 * (size_t)ne);
    int nt = triangles(el, ne, ng, tri);
    if (nt < 0) { free(tri); return; }

    /* Areas and moments, weighted by E (each element taken with its absolute area). */
    double s[6] = {0};
    for (int i = 0; i < ne; i++) {
        double px[4], py[4], r[6];
        int n = el[i + 3 * ne] == el[i + 2 * ne] ? 3 : 4;
        for (int k = 0; k < n; k++) { px[k] = X[el[i + k * ne] - 1]; py[k] = Y[el[i + k * ne] - 1]; }
        polygon_integrals(px, py, n, r);
        double sign = r[0] < 0 ? -1.0 : 1.0;
        for (int k = 0; k < 6; k++) s[k] += mat[i] * sign * r[k];
    }
    if (!(s[0] > 0)) { free(tri); return; }
    cs->EA = s[0];
    cs->ESx = s[2];
    cs->ESy = s[1];
    cs->Cgx = s[1] / s[0];
    cs->Cgy = s[2] / s[0];
    cs->EIx = s[4] - s[0] * cs->Cgy * cs->Cgy;
    cs->EIy = s[3] - s[0] * cs->Cgx * cs->Cgx;
    cs->EIxy = s[5] - s[0] * cs->Cgx * cs->Cgy;
    double mid = (cs->EIx + cs->EIy) / 2, rad = sqrt(pow((cs->EIx - cs->EIy) / 2, 2) + cs->EIxy * cs->EIxy);
    cs->EI1 = mid + rad;
    cs->EI2 = mid - rad;
    cs->Alpha = 0.5 * atan2(-2 * cs->EIxy, cs->EIx - cs->EIy);

    /* Saint-Venant torsion: G grad(N).grad(w) = G (y dN/dx - x dN/dy) over the section, in
       coordinates from the centroid; node 0 fixed, then w shifted to a zero weighted mean. */
    int n = ng;
    double *K = calloc((size_t)n * n, sizeof(double));
    double *f = calloc((size_t)n, sizeof(double));
    double *b = malloc(sizeof(double) * 3 * (size_t)nt), *c = malloc(sizeof(double) * 3 * (size_t)nt);
    double *area = malloc(sizeof(double) * (size_t)nt);
    for (int t = 0; t < nt; t++) {
        int *v = tri[t];
        double x[3], y[3];
        for (int k = 0; k < 3; k++) { x[k] = X[v[k]] - cs->Cgx; y[k] = Y[v[k]] - cs->Cgy; }
        double a2 = (x[1] - x[0]) * (y[2] - y[0]) - (x[2] - x[0]) * (y[1] - y[0]);
        double *bt = b + 3 * t, *ct = c + 3 * t;
        for (int k = 0; k < 3; k++) {
            int k1 = (k + 1) % 3, k2 = (k + 2) % 3;
            bt[k] = (y[k1] - y[k2]) / a2;   /* dN_k/dx */
            ct[k] = (x[k2] - x[k1]) / a2;   /* dN_k/dy */
        }
        area[t] = fabs(a2) / 2;
        double G = mat[v[3] + ne], xm = (x[0] + x[1] + x[2]) / 3, ym = (y[0] + y[1] + y[2]) / 3;
        for (int i = 0; i < 3; i++) {
            f[v[i]] += G * area[t] * (ym * bt[i] - xm * ct[i]);
            for (int j = 0; j < 3; j++)
                K[(size_t)v[i] * n + v[j]] += G * area[t] * (bt[i] * bt[j] + ct[i] * ct[j]);
        }
    }
    for (int j = 0; j < n; j++) { K[j] = 0; K[(size_t)j * n] = 0; }
    K[0] = 1; f[0] = 0;
    /* a node no element uses keeps w = 0 */
    for (int i = 1; i < n; i++) if (K[(size_t)i * n + i] == 0) { K[(size_t)i * n + i] = 1; f[i] = 0; }
    if (solve(K, f, n) != 0) { free(K); free(f); free(b); free(c); free(area); free(tri); return; }

    double git = 0, ew = 0, ea = 0;
    for (int t = 0; t < nt; t++) {
        int *v = tri[t];
        double x[3], y[3], wx = 0, wy = 0;
        for (int k = 0; k < 3; k++) {
            x[k] = X[v[k]] - cs->Cgx; y[k] = Y[v[k]] - cs->Cgy;
            wx += b[3 * t + k] * f[v[k]]; wy += c[3 * t + k] * f[v[k]];
        }
        double xx = 0, yy = 0, xm = 0, ym = 0;
        for (int k = 0; k < 3; k++) {
            xx += x[k] * x[k] + x[k] * x[(k + 1) % 3];
            yy += y[k] * y[k] + y[k] * y[(k + 1) % 3];
            xm += x[k] / 3; ym += y[k] / 3;
        }
        double G = mat[v[3] + ne], E = mat[v[3]];
        /* integrals of x^2 and y^2 over a triangle: A/6 (sum x_k^2 + sum x_k x_k+1) */
        git += G * (area[t] * (xx + yy) / 6 + area[t] * (xm * wy - ym * wx));
        ew += E * area[t] * (f[v[0]] + f[v[1]] + f[v[2]]) / 3;
        ea += E * area[t];
    }
    cs->GIt = git;
    for (int i = 0; i < n; i++) w[i] = f[i] - ew / ea;
    *test = 0;
    free(K); free(f); free(b); free(c); free(area); free(tri);
}
