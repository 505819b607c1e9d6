/*
 * Starts the host with only a wait and checks the shipped data counts and the F9 main menu hint at
 * start-up.
 */
using Xunit;

namespace RAGE_Transportation.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainLoadsTheDataAndNamesTheMainMenuKey()
        {
            string output = new HostRun().Run("wait 5\n");
            Assert.Contains("[LOG] [Businesses] Loaded. | Count: 3 |", output);
            Assert.Contains("[LOG] [Loads] Loaded. | Count: 4 |", output);
            Assert.Contains("[SUBTITLE] Display the main menu by pressing F9", output);
        }
    }
}
