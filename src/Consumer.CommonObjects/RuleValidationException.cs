/*
 * An exception that carries only a message, passed straight to the base Exception.
 */
using System;

namespace Consumer.CommonObjects
{
    public class RuleValidationException : Exception
    {
        public RuleValidationException(string message)
            : base(message)
        {
        }
    }
}
