using Contract;
namespace ProjectA
{
    [System.ComponentModel.Composition.Export(typeof(ITransform))]
    public class Honeywell : ITransform
    {
        /// <summary>
        /// Ignores name; always forwards the same fixed message to ProjectXYZ.
        /// </summary>
        public string process(string name)
        {
            ProjectXYZ.ProjectXYZ transformer = new ProjectXYZ.ProjectXYZ();
           
            return transformer.process("Project A calling");
            
        }
    }
}
