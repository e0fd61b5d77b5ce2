/*
 * Stands in for jZlib.dll, the Windows zlib wrapper that the terminal (046 BriroDor, CjZlib.cs) calls as `compress`
 * and `uncompress`: the same calls over Debian's zlib, with the wrapper's 32-bit lengths (zlib's own take an unsigned
 * long, 64 bits here, so the DLL's names cannot be mapped straight to libz) and its error text. Built as libjZlib.so
 * (BriroDor.csproj); BriroDor.exe.config maps `compress` and `uncompress` of jZlib.dll to jZlibCompress and
 * jZlibUncompress (under their own names they would stand in for zlib's functions of the same names).
 *
 * Both take the output buffer, its room in *f_pnDestLen (set on return to the bytes written), the input and its
 * length, and a 512-byte buffer for the error text; they return 0, or -1 with the text (zlib's message).
 * The data is in zlib's compress() format (RFC 1950).
 */
#include <stdio.h>
#include <zlib.h>

/* the callers' error buffer is 512 bytes */
#define ERROR_TEXT_LEN 512

static short Result(int f_nZlibResult, unsigned long f_nDestLen, int *f_pnDestLen, char *f_strErrorMsg, const char *f_strCall)
{
    if (f_nZlibResult != Z_OK || f_nDestLen > 0x7fffffffUL)
    {
        if (f_strErrorMsg != NULL)
        {
            snprintf(f_strErrorMsg, ERROR_TEXT_LEN, "%s failed: %s", f_strCall,
                     f_nZlibResult == Z_OK ? "output too long" : zError(f_nZlibResult));
        }
        return -1;
    }
    *f_pnDestLen = (int)f_nDestLen;
    if (f_strErrorMsg != NULL)
    {
        f_strErrorMsg[0] = '\0';
    }
    return 0;
}

short jZlibCompress(unsigned char *f_btDest, int *f_pnDestLen, const unsigned char *f_btSource, int f_nSourceLen, char *f_strErrorMsg)
{
    if (f_btDest == NULL || f_pnDestLen == NULL || *f_pnDestLen < 0 || f_nSourceLen < 0 || (f_btSource == NULL && f_nSourceLen > 0))
    {
        return Result(Z_STREAM_ERROR, 0, f_pnDestLen, f_strErrorMsg, "compress");
    }
    uLongf nDestLen = (uLongf)*f_pnDestLen;
    int nResult = compress(f_btDest, &nDestLen, f_btSource, (uLong)f_nSourceLen);
    return Result(nResult, nDestLen, f_pnDestLen, f_strErrorMsg, "compress");
}

short jZlibUncompress(unsigned char *f_btDest, int *f_pnDestLen, const unsigned char *f_btSource, int f_nSourceLen, char *f_strErrorMsg)
{
    if (f_btDest == NULL || f_pnDestLen == NULL || *f_pnDestLen < 0 || f_nSourceLen < 0 || (f_btSource == NULL && f_nSourceLen > 0))
    {
        return Result(Z_STREAM_ERROR, 0, f_pnDestLen, f_strErrorMsg, "uncompress");
    }
    uLongf nDestLen = (uLongf)*f_pnDestLen;
    int nResult = uncompress(f_btDest, &nDestLen, f_btSource, (uLong)f_nSourceLen);
    return Result(nResult, nDestLen, f_pnDestLen, f_strErrorMsg, "uncompress");
}
