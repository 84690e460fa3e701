using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace IxtaTia.Models
{
    /// <summary>
    /// Model of the bootstrapper application: gives the models the Burn engine's variables.
    /// </summary>
    public class BootstrapperModel
    {
        /// <param name="engine">Engine of the bootstrapper application that creates the model</param>
        public BootstrapperModel(Engine engine)
        {
            VariablesStore = new BootstrapperVariablesStore(engine);
        }

        public BootstrapperVariablesStore VariablesStore { get; }
    }

    /// <summary>
    /// Burn's string variables, by name.
    /// </summary>
    public class BootstrapperVariablesStore
    {
        private readonly Engine _engine;

        internal BootstrapperVariablesStore(Engine engine)
        {
            _engine = engine;
        }

        public IBootstrapperVariable Get(string name)
        {
            return new BootstrapperVariable(_engine, name);
        }
    }

    /// <summary>
    /// A Burn variable read as text.
    /// </summary>
    public interface IBootstrapperVariable
    {
        string Value { get; }
    }

    /// <summary>
    /// Reads the variable from the engine each time; an unset variable reads as empty text.
    /// </summary>
    class BootstrapperVariable : IBootstrapperVariable
    {
        private readonly Engine _engine;
        private readonly string _name;

        public BootstrapperVariable(Engine engine, string name)
        {
            _engine = engine;
            _name = name;
        }

        public string Value
        {
            get { return _engine.StringVariables.Contains(_name) ? _engine.StringVariables[_name] : string.Empty; }
        }
    }
}
