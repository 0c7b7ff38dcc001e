// Stand-in for the outside parameter framework MmSoftware.DtmManager: creates parameters by type
// name and keeps them by id.
using System;
using System.Collections.Generic;
using System.Linq;
using MmSoftware.DtmManager.Parameter.Types;

namespace MmSoftware.DtmManager.Parameter.ParameterAccess
{
    public interface IParameterAccess
    {
        IParameter AddParameter(string parameterId, string parameterType);

        IParameter GetParameter(string parameterId);
    }

    public class OfflineParameterAccess : IParameterAccess
    {
        private readonly Dictionary<string, IParameter> _parameters = new Dictionary<string, IParameter>();

        /// <summary>
        /// Creates the parameter class named parameterType + "OfflineParameter", e.g. "Int" or
        /// "CetControl"; gives null for a type name that has no such class.
        /// </summary>
        public IParameter AddParameter(string parameterId, string parameterType)
        {
            var className = parameterType + "OfflineParameter";
            var type = typeof(OfflineParameterAccess).Assembly.GetTypes().FirstOrDefault(
                t => t.Name == className && !t.IsAbstract && typeof(IParameter).IsAssignableFrom(t));
            if (type == null)
            {
                return null;
            }

            var parameter = (IParameter)Activator.CreateInstance(type);
            type.GetProperty("Id").SetValue(parameter, parameterId);
            _parameters[parameterId] = parameter;
            return parameter;
        }

        public IParameter GetParameter(string parameterId)
        {
            IParameter parameter;
            return _parameters.TryGetValue(parameterId, out parameter) ? parameter : null;
        }
    }
}
