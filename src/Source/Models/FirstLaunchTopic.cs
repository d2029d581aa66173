/*
 * Topic lists for first launch, grouped into three tranches, plus a hierarchy of topic groups.
 */
using System.Collections.Generic;

namespace Fenvodex.Models
{
    public class FirstLaunchTopic : BaseModel
    {
        public IList<Topic> alwaysFirstTrancheTopics;
        public IList<Topic> secondTrancheTopics;
        public IList<Topic> thirdTrancheTopics;
        public IList<TopicGroup> topicHierarchy;
    }
}
