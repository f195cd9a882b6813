// Stand-in for the lp_solve 5.5 .NET binding (namespace lpsolve55, class lpsolve): the functions,
// enums and delegate that the optimizer calls, as P/Invoke into Debian's liblpsolve55.so (package
// lp-solve). On Linux x86-64 a C long is 64 bits, and MYBOOL is one byte.
using System;
using System.Runtime.InteropServices;

namespace lpsolve55
{
    public static class lpsolve
    {
        private const string LIB = "/usr/lib/lp_solve/liblpsolve55.so";

        public enum lpsolve_return
        {
            NOMEMORY = -2,
            NOTRUN = -1,
            OPTIMAL = 0,
            SUBOPTIMAL = 1,
            INFEASIBLE = 2,
            UNBOUNDED = 3,
            DEGENERATE = 4,
            NUMFAILURE = 5,
            USERABORT = 6,
            TIMEOUT = 7,
            PRESOLVED = 9,
            NOFEASFOUND = 13,
            ACCURACYERROR = 25
        }

        [Flags]
        public enum lpsolve_scales
        {
            SCALE_GEOMETRIC = 4,
            SCALE_QUADRATIC = 8,
            SCALE_EQUILIBRATE = 64,
            SCALE_INTEGERS = 128
        }

        public enum lpsolve_constr_types
        {
            LE = 1,
            GE = 2,
            EQ = 3
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void logfunc(IntPtr lp, int userhandle, [MarshalAs(UnmanagedType.LPStr)] string buf);

        [DllImport(LIB)] public static extern IntPtr make_lp(int rows, int columns);
        [DllImport(LIB)] public static extern void delete_lp(IntPtr lp);
        [DllImport(LIB)] public static extern void set_infinite(IntPtr lp, double infinity);
        [DllImport(LIB)] public static extern void set_timeout(IntPtr lp, long sectimeout);
        [DllImport(LIB)] public static extern void set_scaling(IntPtr lp, lpsolve_scales scalemode);
        [DllImport(LIB)] public static extern void set_verbose(IntPtr lp, int verbose);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool set_obj_fn(IntPtr lp, double[] row);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool set_col_name(IntPtr lp, int column, string name);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool set_row_name(IntPtr lp, int row, string name);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool add_constraintex(IntPtr lp, int count, double[] row, int[] colno, lpsolve_constr_types constr_type, double rh);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool write_lp(IntPtr lp, string filename);
        [DllImport(LIB)] public static extern lpsolve_return solve(IntPtr lp);
        [DllImport(LIB)] public static extern double get_objective(IntPtr lp);
        [DllImport(LIB)] public static extern int get_Ncolumns(IntPtr lp);
        [DllImport(LIB)] public static extern int get_Nrows(IntPtr lp);
        [DllImport(LIB)] public static extern double get_lowbo(IntPtr lp, int column);
        [DllImport(LIB)] public static extern double get_upbo(IntPtr lp, int column);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool get_variables(IntPtr lp, [Out] double[] var);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool get_constraints(IntPtr lp, [Out] double[] constr);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool get_dual_solution(IntPtr lp, [Out] double[] duals);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool get_sensitivity_rhs(IntPtr lp, [Out] double[] duals, [Out] double[] dualsfrom, [Out] double[] dualstill);
        [DllImport(LIB)] [return: MarshalAs(UnmanagedType.I1)] public static extern bool get_sensitivity_objex(IntPtr lp, [Out] double[] objfrom, [Out] double[] objtill, [Out] double[] objfromvalue, [Out] double[] objtillvalue);

        [DllImport(LIB, EntryPoint = "get_row_name")] private static extern IntPtr get_row_name_ptr(IntPtr lp, int row);
        [DllImport(LIB, EntryPoint = "get_col_name")] private static extern IntPtr get_col_name_ptr(IntPtr lp, int column);

        // The names belong to lp_solve: they are copied, never freed here.
        public static string get_row_name(IntPtr lp, int row) => Marshal.PtrToStringAnsi(get_row_name_ptr(lp, row));
        public static string get_col_name(IntPtr lp, int column) => Marshal.PtrToStringAnsi(get_col_name_ptr(lp, column));
    }
}
