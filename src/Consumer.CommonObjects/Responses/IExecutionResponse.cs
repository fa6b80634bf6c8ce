/*
 * A read-only outcome: a success flag plus the exception behind a failure.
 */
using System;

namespace Consumer.CommonObjects.Responses
{
    public interface IExecutionResponse
    {
        bool Success { get; }

        Exception Exception { get; }
    }
}
