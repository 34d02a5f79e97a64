/*
 * Holds the content of the parameter mapping file: a list of models, each with a key and a list of
 * ParameterMaping entries. The file is read and written as XML through PSerializable.
 */
using System;
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    [Serializable]
    public class ModelParameterContainer : PSerializable<ModelParameterContainer>
    {
        private List<ModelParameters> modelList;

        public List<ModelParameters> ModelList
        {
            get { return modelList; }
            set { modelList = value; }
        }

        public ModelParameterContainer()
            : base()
        {
            // The list starts empty. A container from a failed Load, which PSerializable builds
            // with new, therefore iterates as empty instead of throwing.
            ModelList = new List<ModelParameters>();
        }

    }

    [Serializable]
    public class ModelParameters
    {
        private String modelKey;
        private List<ParameterMaping> _parameters;

        public String ModelKey
        {
            get { return modelKey; }
            set { modelKey = value; }
        }

        public List<ParameterMaping> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public ModelParameters()
        {
            // ModelKey stays null here. ModelParameterManager uses it as a dictionary key, and
            // that dictionary rejects null keys.
            Parameters = new List<ParameterMaping>();
        }

    }
}
