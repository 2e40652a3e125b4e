/*
 * Writes a business object tree to the database and reads it back. Save opens one transaction, and
 * Store walks the object and, recursively, every line in each child list that BOParser finds. For
 * each object, Store chooses by status whether to insert, to delete and insert, to delete, or to
 * skip, and Execute turns each choice into SQL through DataPortal. Objects are marked OriginalMode
 * only after the commit. Search goes through Load, which runs one SELECT for the type, fills a new
 * instance per row, then loads each child list with its own query and resets the object's mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BusinessPlatform.Core.BusinesObjectType;
using BusinessPlatform.Core.BusinessObject;
using BusinessPlatform.Core.BusinessObject.BOParser;
using BusinessPlatform.Core.Criteria;
using BusinessPlatform.Core.Database;
using BusinessPlatform.Core.Result;

namespace BusinessPlatform.Core.EntityParser
{
    /// <summary>
    /// 实体解析器
    /// 保存业务对象及其子对象，查询业务对象及其子对象
    /// </summary>
    public class EntityParser
    {
        /// <summary>
        /// Creates instances from a type, including interface types. Load needs this when it is
        /// given T or a child type.
        /// </summary>
        private readonly IBusinessObjectFactory _Factory = new BusinessObjectFactory();

        /// <summary>
        /// 保存业务对象: the object and the lines of its child lists, each by its status, in one transaction
        /// </summary>
        /// <param name="BusinessObject">业务对象</param>
        /// <returns>操作结果</returns>
        public IResult Save(IBusinessObjectBase BusinessObject)
        {
            Result<IBusinessObjectBase> result = new Result<IBusinessObjectBase>();
            // Each call gets a database of its own. The same one is passed down through Store, so
            // every statement runs inside the one transaction.
            IDatabase db = DatabaseFactory.CreateDatabase();
            // Collects the objects whose mode is reset after the commit. A logically deleted
            // object, or one that returns early, is never added and keeps its mode.
            List<IBusinessObjectBase> saved = new List<IBusinessObjectBase>();
            try
            {
                db.BeginTransaction();
                Store(db, BusinessObject, false, saved);
                // Modes change only once the commit succeeds. A failed save therefore leaves every
                // object in the mode it had, as the rollback test checks with NewMode.
                db.EndTranscation(TransactionOptions.Commit);
                foreach (IBusinessObjectBase item in saved)
                    item.Status = BusinessObjectStatusEnumType.OriginalMode;
                // Only the root goes into the result; its lines stay in its child lists.
                result.BusinessObject.Add(BusinessObject);
                ((IResultT<IBusinessObjectBase>)result).SetResultFlag(true);
            }
            catch (Exception ex)
            {
                // Any exception from Store or the commit rolls back everything this call wrote.
                // Its message becomes the result message, and the result holds no object.
                db.EndTranscation(TransactionOptions.Rollback);
                ((IResultT<IBusinessObjectBase>)result).SetResult(false, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 按状态保存: an update is a delete and an insert by key; the lines of a deleted object are deleted
        /// </summary>
        private void Store(IDatabase db, IBusinessObjectBase Entity, bool ParentDeleted, List<IBusinessObjectBase> saved)
        {
            // A local copy of the mode, so a parent's deletion can apply without changing the
            // object's own Status.
            BusinessObjectStatusEnumType status = Entity.Status;
            // Under a deleted parent, a stored line is deleted too, whatever its mode; a new or
            // physically deleted line has no row to delete. For example, an UpdateMode line of a
            // LogicalDeleteMode order is only deleted.
            if (ParentDeleted && status != BusinessObjectStatusEnumType.NewMode && status != BusinessObjectStatusEnumType.PhysicalDeleteMode)
                status = BusinessObjectStatusEnumType.LogicalDeleteMode;
            switch (status)
            {
                case BusinessObjectStatusEnumType.NewMode:
                    // A new line under a deleted parent is dropped: no INSERT runs, its own lines
                    // are not visited, and it is not added to saved.
                    if (ParentDeleted) return;
                    // ObjectHandling.New runs before the INSERT is built from the property values,
                    // so whatever it sets is what gets stored.
                    new ObjectHandling(Entity).New(db);
                    Execute(db, Entity, DataPortalType.INSERT);
                    break;
                case BusinessObjectStatusEnumType.UpdateMode:
                    // There is no UPDATE statement here. The row is deleted by its keys and
                    // inserted again with the current values, both inside the transaction.
                    new ObjectHandling(Entity).Update();
                    Execute(db, Entity, DataPortalType.DELETE);
                    Execute(db, Entity, DataPortalType.INSERT);
                    break;
                case BusinessObjectStatusEnumType.LogicalDeleteMode:
                    // Only this row is deleted here. Its lines are deleted by the recursion below,
                    // which passes ParentDeleted as true.
                    Execute(db, Entity, DataPortalType.DELETE);
                    break;
                case BusinessObjectStatusEnumType.PhysicalDeleteMode:
                    // The object was never stored, so nothing is written and its lines are not
                    // visited. It is also left out of saved and keeps its mode.
                    return;
            }
            // This is reached for NewMode, UpdateMode and LogicalDeleteMode, and also for
            // OriginalMode, which matches no case and writes nothing. An unchanged parent
            // therefore still passes its changed lines on. Lines are always written after their
            // parent's own statement.
            foreach (IBOChildren child in new BOParser(Entity).Children)
                foreach (BusinessObjectBase line in child.Children)
                    Store(db, line, status == BusinessObjectStatusEnumType.LogicalDeleteMode, saved);
            // Every visited object except a deleted one is reset after the commit, lines before
            // their parents.
            if (status != BusinessObjectStatusEnumType.LogicalDeleteMode)
                saved.Add(Entity);
        }

        /// <summary>
        /// Runs one INSERT or DELETE on the shared database, which DataPortal builds from the
        /// object's mapped properties and keys.
        /// </summary>
        private void Execute(IDatabase db, IBusinessObjectBase Entity, DataPortalType QueryType)
        {
            IDataPortal portal = new DataPortal(db, Entity.PropertiesManager, QueryType);
            db.ExceuteNonQuery(portal.GetQueryString(), portal.GetDbParameters());
        }

        /// <summary>
        /// 查询业务对象及其子对象
        /// </summary>
        /// <typeparam name="T">业务对象类型（类或接口）</typeparam>
        /// <param name="Criteria">查询条件，null为全部</param>
        /// <returns>操作结果</returns>
        public Result<T> Search<T>(ICriteria Criteria) where T : IBusinessObjectBase
        {
            Result<T> result = new Result<T>();
            IDatabase db = DatabaseFactory.CreateDatabase();
            try
            {
                // Load returns every match with its lines. Each is cast to T, which holds when T
                // is an interface that the created class implements.
                foreach (IBusinessObjectBase item in Load(db, typeof(T), Criteria))
                    result.BusinessObject.Add((T)item);
                db.CloseConnection();
                ((IResultT<T>)result).SetResultFlag(true);
            }
            catch (Exception ex)
            {
                ((IResultT<T>)result).SetResult(false, ex.Message);
            }
            return result;
        }

        /// <summary>
        /// Loads all rows of one type that match Criteria, then their lines, depth first through
        /// each child type.
        /// </summary>
        private IList<IBusinessObjectBase> Load(IDatabase db, Type EntityType, ICriteria Criteria)
        {
            // This instance is used only for its property manager, from which DataPortal takes the
            // table and fields for the SELECT.
            IBusinessObjectBase template = (IBusinessObjectBase)_Factory.CreateInstance(EntityType);
            IDataPortal portal = new DataPortal(db, template.PropertiesManager, Criteria);
            List<IBusinessObjectBase> list = new List<IBusinessObjectBase>();
            // The reader is closed before the lines are read: one open reader per connection.
            using (IDataReader reader = db.ExceuteReader(portal.GetQueryString(), portal.GetDbParameters()))
            {
                while (reader.Read())
                {
                    // A fresh instance for each row, so rows never share state.
                    IBusinessObjectBase item = (IBusinessObjectBase)_Factory.CreateInstance(EntityType);
                    // Copies the row's columns into the mapped properties.
                    DataPortal.FillData(item.PropertiesManager, reader);
                    list.Add(item);
                }
            }
            foreach (IBusinessObjectBase item in list)
            {
                // Runs one more query for each loaded object and child list, using the child's own
                // criteria. With no rows, this loop does nothing and an empty list is returned.
                foreach (IBOChildren child in new BOParser(item).Children)
                    foreach (IBusinessObjectBase line in Load(db, child.ChildType, child.Criteria))
                        child.BOList.Add(line);
                // Set last, after filling and adding lines, so a loaded object starts in
                // OriginalMode whatever mode those steps left. The update test relies on a later
                // change then turning it into UpdateMode.
                item.Status = BusinessObjectStatusEnumType.OriginalMode;
            }
            return list;
        }
    }
}
