/*
 * Checks that RaisePropertyChangedEvent reaches a handler added later, passing the raising object
 * as sender and the given property name.
 */
using Xunit;

namespace HelperControls.Tests
{
    public class ObservableObjectTests
    {
        private class Observed : ObservableObject
        {
            public void Change(string name)
            {
                RaisePropertyChangedEvent(name);
            }
        }

        [Fact]
        public void RaisesPropertyChangedOnlyToSubscribers()
        {
            var observed = new Observed();
            // Raised with no handler attached, this must not throw, and the handler never sees it.
            observed.Change("Before");
            string seen = null;
            observed.PropertyChanged += (sender, e) => seen = sender == observed ? e.PropertyName : "wrong sender";
            observed.Change("Value");
            Assert.Equal("Value", seen);
        }
    }
}
