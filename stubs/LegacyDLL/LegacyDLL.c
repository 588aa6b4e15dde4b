/*
 * Stand-in for LegacyDLL.dll, the instrument's native analysis library (not available).
 * It does the analysis from its inputs: sensor levels from the audio sample (MeasureFlecks),
 * gap fractions per zenith ring, Miller's LAI, mean leaf angle, diffuse transmission and the
 * leaf share per azimuth division from a hemispherical picture given as a packed DIB
 * (DrawBitmap), which it also draws classified (leaf black, sky white) through GDI+.
 */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define MAX_DIVS 64

typedef struct { int Left, Top, Right, Bottom; } RECT;

/* GDI+ flat API (libgdiplus). */
typedef void GpGraphics;
typedef void GpImage;
int GdipCreateFromHDC(void *hdc, GpGraphics **graphics);
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, uint8_t *scan0, GpImage **bitmap);
int GdipSetInterpolationMode(GpGraphics *graphics, int mode);
int GdipDrawImageRectI(GpGraphics *graphics, GpImage *image, int x, int y, int width, int height);
int GdipDeleteGraphics(GpGraphics *graphics);
int GdipDisposeImage(GpImage *image);
#define PixelFormat32bppARGB 0x26200A
#define InterpolationModeNearestNeighbor 5

/* kernel32 GlobalLock/GlobalUnlock come from the preloaded shim; without it a handle is the pointer. */
extern void *GlobalLock(void *handle) __attribute__((weak));
extern int GlobalUnlock(void *handle) __attribute__((weak));

/* Values given to Setup. */
static double parZero, parSpan, flecksZero, flecksSpan;
static int threshold, latitude, azimuthDivs, blackout1, blackout2, zenithDivs;
static int startZenith, endZenith, viewRange, month1, day1, month2, day2;

/* Results. */
static double parFlecks, sunFlecks;
static double gap[MAX_DIVS], ringTheta[MAX_DIVS], leafShare[MAX_DIVS];
static double lai, meanLeafAngle, transDiffuse;

void Setup(double aParZero, double aParSpan, double aFlecksZero, double aFlecksSpan, int aThreshold,
           int aLatitude, int aAzimuthDivs, int aBlackout1, int aBlackout2, int aZenithDivs,
           int aStartZenith, int aEndZenith, int aViewRange, int aMonth1, int aDay1, int aMonth2, int aDay2)
{
    parZero = aParZero; parSpan = aParSpan; flecksZero = aFlecksZero; flecksSpan = aFlecksSpan;
    threshold = aThreshold; latitude = aLatitude; azimuthDivs = aAzimuthDivs;
    blackout1 = aBlackout1; blackout2 = aBlackout2; zenithDivs = aZenithDivs;
    startZenith = aStartZenith; endZenith = aEndZenith; viewRange = aViewRange;
    month1 = aMonth1; day1 = aDay1; month2 = aMonth2; day2 = aDay2;
}

/* 16-bit little-endian stereo PCM: left = PAR sensor, right = sunfleck sensor. */
void MeasureFlecks(const uint8_t *data, int length)
{
    long frames = length / 4;
    double left = 0, right = 0;
    for (long i = 0; i < frames; i++) {
        const uint8_t *f = data + i * 4;
        left += fabs((double)(int16_t)(f[0] | f[1] << 8));
        right += fabs((double)(int16_t)(f[2] | f[3] << 8));
    }
    if (frames > 0) {
        left = left / frames / 32768.0 * 100.0;
        right = right / frames / 32768.0 * 100.0;
    }
    parFlecks = parZero + parSpan * left;
    sunFlecks = flecksZero + flecksSpan * right;
}

double GetPARFlecks(void) { return parFlecks; }
double GetSunFlecks(void) { return sunFlecks; }
double GetLai(void) { return lai; }
double GetMeanLeafAngle(void) { return meanLeafAngle; }
double GetTransCoeffDiffuse(void) { return transDiffuse; }

double GetTranmissionEfficient(double centre, int division)
{
    return division >= 0 && division < zenithDivs && division < MAX_DIVS ? gap[division] : 0;
}

double GetTranmissionEfficientExpected(double centre, int division)
{
    if (division < 0 || division >= zenithDivs || division >= MAX_DIVS)
        return 0;
    return exp(-0.5 * lai / cos(ringTheta[division]));
}

double GetLeafDistribution(int division)
{
    return division >= 0 && division < azimuthDivs && division < MAX_DIVS ? leafShare[division] : 0;
}

/*
 * The blackout angles arrive as 360 - slider (360 folded to 0). Turned back, they are the
 * slider angles clockwise from the top, and the sector runs clockwise from the first to the
 * second, as the form shades it. Equal angles (0..360 arrives as 0 and 0) mean no sector.
 */
static int blackedOut(double azimuth)
{
    int from = (360 - blackout1) % 360, to = (360 - blackout2) % 360;
    if (from < 0) from += 360;
    if (to < 0) to += 360;
    if (from == to)
        return 0;
    return fmod(azimuth - from + 360.0, 360.0) < (double)((to - from + 360) % 360);
}

void DrawBitmap(void *hDib, void *hdc, RECT rect, int showLeafs)
{
    uint8_t *dib = GlobalLock ? GlobalLock(hDib) : hDib;
    if (dib == NULL)
        return;

    int32_t width, height;
    uint32_t headerSize, compression, colours;
    uint16_t bits;
    memcpy(&headerSize, dib, 4);
    memcpy(&width, dib + 4, 4);
    memcpy(&height, dib + 8, 4);
    memcpy(&bits, dib + 14, 2);
    memcpy(&compression, dib + 16, 4);
    memcpy(&colours, dib + 32, 4);
    int bottomUp = height > 0, h = abs(height);
    int bytesPerPixel = bits / 8;
    int stride = (width * bits + 31) / 32 * 4;
    uint8_t *pixels = dib + headerSize + colours * 4;
    if (headerSize == 40 && compression == 3)  /* BI_BITFIELDS masks */
        pixels += 12;

    int nz = zenithDivs < 1 ? 1 : zenithDivs > MAX_DIVS ? MAX_DIVS : zenithDivs;
    int na = azimuthDivs < 1 ? 1 : azimuthDivs > MAX_DIVS ? MAX_DIVS : azimuthDivs;
    long ringAll[MAX_DIVS] = {0}, ringSky[MAX_DIVS] = {0}, azLeaf[MAX_DIVS] = {0}, leafTotal = 0;
    double cx = width / 2.0, cy = h / 2.0, radius = (width < h ? width : h) / 2.0;
    double ringWidth = (double)(endZenith - startZenith) / nz;
    double level = threshold / 100.0 * 255.0;
    uint32_t *out = showLeafs ? calloc((size_t)width * h, 4) : NULL;

    if (bits == 24 || bits == 32) {
        for (int y = 0; y < h; y++) {
            const uint8_t *row = pixels + (size_t)(bottomUp ? h - 1 - y : y) * stride;
            for (int x = 0; x < width; x++) {
                double dx = x + 0.5 - cx, dy = y + 0.5 - cy, r = sqrt(dx * dx + dy * dy);
                if (r > radius)
                    continue;
                const uint8_t *p = row + x * bytesPerPixel;
                int sky = (p[0] + p[1] + p[2]) / 3.0 > level;
                if (out)
                    out[(size_t)y * width + x] = sky ? 0xFFFFFFFFu : 0xFF000000u;

                double zenith = r / radius * (viewRange / 2.0);
                double azimuth = atan2(dx, -dy) * 180.0 / M_PI;
                if (azimuth < 0)
                    azimuth += 360.0;
                if (zenith < startZenith || zenith > endZenith || ringWidth <= 0 || blackedOut(azimuth))
                    continue;
                int ring = (int)((zenith - startZenith) / ringWidth);
                if (ring >= nz)
                    ring = nz - 1;
                ringAll[ring]++;
                if (sky) {
                    ringSky[ring]++;
                } else {
                    int a = (int)(azimuth / (360.0 / na));
                    azLeaf[a < na ? a : na - 1]++;
                    leafTotal++;
                }
            }
        }
    }

    /* Gap fractions per ring, Miller's LAI and the diffuse transmission. */
    double dTheta = ringWidth * M_PI / 180.0, weights = 0, weighted = 0;
    lai = 0;
    for (int i = 0; i < nz; i++) {
        ringTheta[i] = (startZenith + (i + 0.5) * ringWidth) * M_PI / 180.0;
        gap[i] = ringAll[i] > 0 ? (double)ringSky[i] / ringAll[i] : 1.0;
        double t = gap[i] > 0 ? gap[i] : 0.5 / ringAll[i];  /* log(0) guard: half a pixel of sky */
        double sc = sin(ringTheta[i]) * cos(ringTheta[i]) * dTheta;
        lai += 2.0 * -log(t) * sc;
        weights += sc;
        weighted += gap[i] * sc;
    }
    transDiffuse = weights > 0 ? weighted / weights : gap[0];

    /* Mean leaf angle from G of the ring nearest the zenith. */
    double g = 1.0;
    if (lai > 0) {
        double t = gap[0] > 0 ? gap[0] : 0.5 / ringAll[0];
        g = -log(t) * cos(ringTheta[0]) / lai;
    }
    meanLeafAngle = acos(g < 0 ? 0 : g > 1 ? 1 : g) * 180.0 / M_PI;

    memset(leafShare, 0, sizeof leafShare);
    for (int j = 0; j < na; j++)
        leafShare[j] = leafTotal > 0 ? (double)azLeaf[j] / leafTotal : 0;

    if (GlobalUnlock)
        GlobalUnlock(hDib);

    if (out) {
        GpGraphics *graphics = NULL;
        GpImage *image = NULL;
        if (GdipCreateFromHDC(hdc, &graphics) == 0) {
            if (GdipCreateBitmapFromScan0(width, h, width * 4, PixelFormat32bppARGB, (uint8_t *)out, &image) == 0) {
                GdipSetInterpolationMode(graphics, InterpolationModeNearestNeighbor);
                GdipDrawImageRectI(graphics, image, rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
                GdipDisposeImage(image);
            }
            GdipDeleteGraphics(graphics);
        }
        free(out);
    }
}
