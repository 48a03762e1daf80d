using System.Collections.Generic;
using jalrero.PDDZhuliItem.DbEntity;
using Renrafen.DataUtil;
using Xunit;

namespace PddZhuli.Tests
{
    // every test that writes to the shipped MariaDB database joins this collection
    [CollectionDefinition("Database", DisableParallelization = true)]
    public class DatabaseCollection { }

    [Collection("Database")]
    public class DataUtilTests
    {
        static Session NewTable()
        {
            Session session = new Session();
            session.ExecuteNonQuery("drop table if exists pdd_template");
            session.ExecuteNonQuery("create table pdd_template (id int auto_increment primary key, templateid varchar(50), templatename varchar(100), shopid int, type int)");
            session.ReloadDbSchema();
            return session;
        }

        // a tool keeps its rows through Session: insert, read back by key, update, page and delete
        [Fact]
        public void SessionInsertsReadsUpdatesPagesAndDeletes()
        {
            using (Session session = NewTable())
            {
                for (int i = 1; i <= 3; i++)
                    session.Insert(new Pdd_template { Templateid = "t" + i, Templatename = "模板" + i, Shopid = 7, Type = i });

                Pdd_template first = session.GetFristEntityByWhere<Pdd_template>("templateid={0}", "t1");
                Assert.True(first.Id > 0);
                first.Templatename = "包邮";
                session.UpdateByKey(first);
                Assert.Equal("包邮", session.GetEntityByKey<Pdd_template>(first.Id).Templatename);

                IList<Pdd_template> page2 = session.GetEntityListByWhere<Pdd_template>("shopid={0} order by id", new object[] { 7 }, 2, 2);
                Assert.Single(page2);
                Assert.Equal("t3", page2[0].Templateid);

                session.DeleteByWhere<Pdd_template>("shopid={0}", 7);
                Assert.Equal(0, session.GetCount<Pdd_template>("1=1"));
            }
        }

        // a nested transaction that rolls back undoes the outer one's work: the outer commit is refused, nothing is kept
        [Fact]
        public void InnerRollbackIsNotCommittedByTheOuterTransaction()
        {
            using (Session session = NewTable())
            {
                session.BeginTransaction();
                session.Insert(new Pdd_template { Templateid = "t1", Shopid = 7 });
                session.BeginTransaction();
                session.Rollback();
                Assert.ThrowsAny<System.Exception>(() => session.Commit());
                Assert.Equal(0, session.GetCount<Pdd_template>("1=1"));
            }
        }

        // a null parameter becomes "is null", a missing one is an error
        [Fact]
        public void WhereParametersTurnNullIntoIsNull()
        {
            using (Session session = NewTable())
            {
                session.Insert(new Pdd_template { Templateid = "t1", Shopid = 7 });
                Assert.Equal(1, session.GetCount<Pdd_template>(" templatename = {0}", new object[] { null }));
                Assert.Equal(1, session.GetCount<Pdd_template>(" templatename = {0} or templateid = {0}", new object[] { null }));
                Assert.Equal(1, session.GetCount<Pdd_template>("shopid={0} and {1} < now()", 7, System.DateTime.MinValue));
                Assert.ThrowsAny<System.Exception>(() => session.GetCount<Pdd_template>("shopid={0} and type={1}", 7));
            }
        }
    }
}
