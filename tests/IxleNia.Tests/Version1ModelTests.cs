/*
 * Tests the name-conflict checks of the version-1 model. Each check returns true with an empty
 * message when it finds no conflict, and false with a message that names the conflicting entry in
 * brackets. Names are compared ignoring case.
 */
namespace IxleNia_Version1.Tests
{
    public class Version1ModelTests
    {
        private static IxleNia_Version1.MVModel ModelWithConstantAndFunction()
        {
            var model = new IxleNia_Version1.MVModel();
            model.mvConstList.Add(new MVConstDefinition { name = "R", d_value = 1.0, property = 1 });
            model.mvFctList.Add(new MVFctDefinition { name = "f", fctStr = "R*w", variable = "w" });
            model.mvMapList.Add(new MVMapDefinition { name = "m", mapStr = "z*z", variable = "z" });
            return model;
        }

        [Fact]
        public void ConstantNameUsedAsVariableIsReportedIgnoringCase()
        {
            var model = ModelWithConstantAndFunction();
            string msg;
            // "C" is unused, "W" matches the variable w of function f, and "z" matches the
            // variable of mapping m.
            Assert.True(model.checkConstantInFcts("C", out msg));
            Assert.Empty(msg);
            Assert.False(model.checkConstantInFcts("W", out msg));
            Assert.Contains("[f]", msg);
            Assert.False(model.checkConstantInFcts("z", out msg));
            Assert.Contains("[m]", msg);
        }

        [Fact]
        public void VariableDefinedAsConstantIsReportedIgnoringCase()
        {
            var model = ModelWithConstantAndFunction();
            string msg;
            Assert.True(model.checkVariableInConstantList("x", out msg));
            Assert.Empty(msg);
            // "r" matches constant R, and the message shows the spelling that was queried.
            Assert.False(model.checkVariableInConstantList("r", out msg));
            Assert.Contains("[r]", msg);
        }

        [Fact]
        public void DuplicatesAcrossListsAreFoundIgnoringCase()
        {
            var model = ModelWithConstantAndFunction();
            string msg;
            Assert.True(model.checkListsForNonCaseSensitiveDuplicates(out msg));
            Assert.Empty(msg);

            // A mapping named "F" clashes with function "f" across the lists, and both spellings
            // appear in the message.
            model.mvMapList.Add(new MVMapDefinition { name = "F", mapStr = "1/z", variable = "z" });
            Assert.False(model.checkListsForNonCaseSensitiveDuplicates(out msg));
            Assert.Contains("f / F", msg);

            model.mvMapList.RemoveAt(1);
            // A function variable "r" clashes with constant R and is reported as [r].
            model.mvFctList[0].variable = "r";
            Assert.False(model.checkListsForNonCaseSensitiveDuplicates(out msg));
            Assert.Contains("[r]", msg);
        }
    }
}
