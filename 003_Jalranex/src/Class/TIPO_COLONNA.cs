/*
 * Column type codes; AN shares T's value 0.
 */
namespace Jalranex.Class
{
    public enum TIPO_COLONNA
    {
        T = 0,
        N = 1,
        B = 2,
        AN = T
    }

}
