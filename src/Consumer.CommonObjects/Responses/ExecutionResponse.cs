/*
 * Success is derived only from whether an exception was stored, so both the parameterless
 * constructor and a null exception mean success.
 */
using System;

namespace Consumer.CommonObjects.Responses
{
    public class ExecutionResponse : IExecutionResponse
    {
        public bool Success
        {
            get { return this.Exception == null; }
        }

        public Exception Exception { get; private set; }

        public ExecutionResponse()
        {
        }

        public ExecutionResponse(Exception exception)
        {
            this.Exception = exception;
        }
    }
}
