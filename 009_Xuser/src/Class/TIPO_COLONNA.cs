/*
 * Three-member enum of column kinds named T, N and B.
 */
using CoreLib.Libreria;

namespace Xuser.Class
{
    public enum TIPO_COLONNA
    {
        T, N, B
    }
}
