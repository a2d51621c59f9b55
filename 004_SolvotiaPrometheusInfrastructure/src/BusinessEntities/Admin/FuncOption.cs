namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Параметры функции базы данных (admin.func_options_get)
    /// </summary>
    public class FuncOption
    {
        public FuncOption()
        {
            fn_volatile = "VOLATILE";
        }

        /// <summary>
        /// VOLATILE, STABLE или IMMUTABLE
        /// </summary>
        public string fn_volatile { get; set; }

        /// <summary>
        /// Выполняется с правами владельца (SECURITY DEFINER)
        /// </summary>
        public bool fn_security { get; set; }

        /// <summary>
        /// Не вызывается при пустых аргументах (STRICT)
        /// </summary>
        public bool fn_strict { get; set; }

        /// <summary>
        /// Скрипт установки параметров функции с указанной сигнатурой.
        /// </summary>
        public string SQLFuncOptionsApply(string functionSignature)
        {
            return string.Format("ALTER FUNCTION {0} {1} {2} {3};", functionSignature, fn_volatile,
                fn_security ? "SECURITY DEFINER" : "SECURITY INVOKER",
                fn_strict ? "STRICT" : "CALLED ON NULL INPUT");
        }
    }
}
