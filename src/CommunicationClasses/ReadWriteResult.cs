/*
 * Result of a read or write batch: lists of parameters or attributes that succeeded or failed,
 * plus a status and a message. Each constructor fills only the parameter side or only the
 * attribute side, so the other side's lists stay null and callers must read the matching pair. The
 * single-list constructors mark everything as succeeded with an empty failure list.
 */
using System.Collections.Generic;
using Configurer.CommonObjects.ConfigurationClasses;

namespace Configurer.CommonObjects.CommunicationClasses
{
    public class ReadWriteResult
    {
        /// <summary>
        /// Success with no failures; FailedOutOfRangeParameters and both attribute lists remain
        /// null.
        /// </summary>
        public ReadWriteResult(IReadOnlyList<Parameter> parameters, string message = "")
        {
            UpdatedParameters = parameters;
            FailedParameters = new List<Parameter>();
            Status = ReadWriteStatus.Success;
            Message = message;
        }

        public ReadWriteResult(IReadOnlyList<Parameter> updatedParameters, IReadOnlyList<Parameter> failedParameters, ReadWriteStatus status, string message = "")
        {
            UpdatedParameters = updatedParameters;
            FailedParameters = failedParameters;
            Status = status;
            Message = message;
        }
        
        /// <summary>
        /// Only this constructor sets FailedOutOfRangeParameters. The status is stored as passed
        /// and not derived from the lists, so Success with two failed items is kept unchanged.
        /// </summary>
        public ReadWriteResult(IReadOnlyList<Parameter> updatedParameters, IReadOnlyList<Parameter> failedParameters, IReadOnlyList<Parameter> failedOutOfRangeParameters, ReadWriteStatus status, string message = "")
        {
            UpdatedParameters = updatedParameters;
            FailedParameters = failedParameters;
            FailedOutOfRangeParameters = failedOutOfRangeParameters;
            Status = status;
            Message = message;
        }

        public ReadWriteResult(IReadOnlyList<Attribute> attributes, string message = "")
        {
            UpdatedAttributes = attributes;
            FailedAttributes = new List<Attribute>();
            Status = ReadWriteStatus.Success;
            Message = message;
        }

        public ReadWriteResult(IReadOnlyList<Attribute> updatedAttributes, IReadOnlyList<Attribute> failedAttributes, ReadWriteStatus status, string message = "")
        {
            UpdatedAttributes = updatedAttributes;
            FailedAttributes = failedAttributes;
            Status = status;
            Message = message;
        }

        public string Message { get; private set; }
        public IReadOnlyList<Parameter> UpdatedParameters { get; private set; }
        /// <summary>
        /// Unlike the parameter lists, the attribute lists and Status have public setters and can
        /// change after construction.
        /// </summary>
        public IReadOnlyList<Attribute> UpdatedAttributes { get; set; } 
        public IReadOnlyList<Parameter> FailedParameters { get; private set; }
        public IReadOnlyList<Parameter> FailedOutOfRangeParameters { get; private set; }

        public IReadOnlyList<Attribute> FailedAttributes { get; set; }
        public ReadWriteStatus Status { get; set; }
    }

    public enum ReadWriteStatus
    {
        Success,
        Fail,
        PartialSuccess
    }
}
