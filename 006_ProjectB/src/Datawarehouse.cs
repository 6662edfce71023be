using Contract;
using ProjectXYZ;

namespace ProjectB
{
    public class Datawarehouse:ITransform
    {
        public string process(string name)
        {
            // Ignores name; every call builds a new ProjectXYZ and returns its result.
            return new ProjectXYZ.ProjectXYZ().process("Project B calling");
        }
    }
}
