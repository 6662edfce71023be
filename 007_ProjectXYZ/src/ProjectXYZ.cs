/*
 * Builds a fixed label and appends the number text that Result computes.
 */
namespace ProjectXYZ
{
    public class ProjectXYZ
    {
        public string process(string name)
        {
            return "This is for Project B" + Result();
        }

        public string Result()
        {
            int a=1;
            
            // With a at 1, this always returns "4".
            return (a + 3).ToString();
        }
    }
}
