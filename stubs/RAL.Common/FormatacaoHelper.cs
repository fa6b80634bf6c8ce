// Stand-in for the RAL.Common library, which can't be had here: only the member this project calls.
using System;

namespace RAL.Common
{
    public static class FormatacaoHelper
    {
        /// <summary>
        /// Trunca o valor (sem arredondar) para o número de casas decimais informado.
        /// </summary>
        public static decimal Truncar(decimal valor, int casas)
        {
            return Math.Round(valor, casas, MidpointRounding.ToZero);
        }
    }
}
