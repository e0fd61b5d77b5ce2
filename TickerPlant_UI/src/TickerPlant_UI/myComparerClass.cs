/*
 * Orders boxed integers from largest to smallest for sorts that take a non-generic IComparer, such
 * as Array.Sort.
 */
using System;

namespace TickerPlant_UI
{
    public class myComparerClass:System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object l_objx, Object l_objy)
        {
            // Both arguments must be boxed ints; any other type, or null, fails the cast.
            int l_nx = (int)l_objx;
            int l_ny = (int)l_objy;

            if (l_nx > l_ny)
            {
                // A larger left value sorts first: Compare(5, 3) gives -1.
                return(-1);
            }
            else
                if (l_nx == l_ny)
                {
                    return(0);
                }
                else
                    if (l_nx < l_ny)
                    {
                        return(1);
                    }
                    else
                    {
                        return(0);
                    }

        }
    }
}
