/*
 * Item subclass whose constructor fills a fixed id, hash code, sort value, the type "post", a
 * title, an HTML excerpt and a source URL. Every other field stays unset, so the computed
 * properties take their null paths.
 */
namespace Fenvodex.Models
{
    public class MockItem : Item
    {
        public MockItem()
        {
            this.id = "fenvodex-dkyfoKr0QpaZdd0exwdGKg:a:47943675-1409595288";
            this.hashCode = 1712292745L;
            this.sortValue = 31093343922662L;
            this.type = "post";
            this.title = "12 Are Killed as Militants Attack Prison in Somalia";
            this.excerptText = "MOGADISHU, Somalia — An attack by members of the Shabab militant group on a government detention center in Mogadishu on Sunday left at least 12 people dead, including seven attackers, officials said.<p>The attack, which lasted 45 minutes, struck a prison known as Godka Jilacow around 11:40 a.m. as memb …";
            this.sourceURL = "http://www.nytimes.com/2014/09/01/world/africa/militants-claim-responsibility-for-deadly-attack-on-somali-prison.html";
        }
    }
}
