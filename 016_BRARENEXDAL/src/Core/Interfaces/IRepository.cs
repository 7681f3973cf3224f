/*
 * Repository contracts for BusinessBaseObject entities: save, delete by id, get by id and list by
 * criteria.
 */
using System.Collections.Generic;
using BRARENEX.DAL.Core.Base;

namespace BRARENEX.DAL.Core.Interfaces
{
    /// <summary>
    /// Extends IRepository, so an implementation also needs Delete(int, int) beside this
    /// entity-based Delete.
    /// </summary>
    public interface IRepositoryNew<T>: IRepository<T> where T:BusinessBaseObject,new()
    {
        void Delete(T input);
    } 
    public interface IRepository<T> where T : BusinessBaseObject, new()
    {
        int AddOrUpdate(T messageUser);

        void Delete ( int id , int deletedBy );

        T Get(int id);

        EntityCollection<T> List(T creteria);
    }
}
