/*
 * Carries a formatting culture name and a separate interface culture name.
 */
using System;

namespace Consumer.Common.Idiomas
{
    public class IdiomaModel
    {

        public String Formato { get; set; }

        public string Interface { get; set; }
    }
}
