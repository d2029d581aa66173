/*
 * Records each MapChanged event of an ObservableDictionary as its change kind and key. It then
 * runs adds, overwrites, removes and a clear, and compares the recorded list with the expected
 * sequence.
 */
using System.Collections.Generic;
using Fenvodex.Common;
using Windows.Foundation.Collections;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class ObservableDictionaryTests
    {
        [Fact]
        public void EveryChangeIsAnnouncedWithItsKey()
        {
            // the topic picker recounts its selection on MapChanged
            var selected = new ObservableDictionary();
            var changes = new List<string>();
            selected.MapChanged += (sender, e) => changes.Add(e.CollectionChange + ":" + e.Key);

            selected.Add("cats", 1);
            selected["cats"] = 2;
            // Setting a missing key through the indexer is reported as ItemChanged, not
            // ItemInserted as Add above is.
            selected["dogs"] = 3;
            // Failed removes raise no event, whether the key is absent or the pair's value no
            // longer matches (cats now holds 2, not 1).
            Assert.False(selected.Remove("birds"));
            Assert.False(selected.Remove(new KeyValuePair<string, object>("cats", 1)));
            Assert.True(selected.Remove("cats"));
            // Clear raises one ItemRemoved for each remaining key, here only dogs.
            selected.Clear();

            Assert.Equal(new[]
            {
                "ItemInserted:cats",
                "ItemChanged:cats",
                "ItemChanged:dogs",
                "ItemRemoved:cats",
                "ItemRemoved:dogs",
            }, changes);
            Assert.Empty(selected);
        }
    }
}
