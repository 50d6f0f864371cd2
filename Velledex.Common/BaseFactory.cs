namespace Velledex.Common
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Builds a T by class name, where the named class must live in the same namespace as the
    /// concrete factory and in the assembly that calls Create.
    /// </summary>
    public abstract class BaseFactory<T>
    {
        /// <summary>
        /// The first argument is the class name and the remaining arguments go to its constructor
        /// in order; a missing type throws rather than returning null.
        /// </summary>
        public T Create(params object[] args)
        {
            string classNameSpace = this.GetType().Namespace;
            System.Type t = System.Type.GetType(classNameSpace
                                       + "." + args[0] + ", "
                                       + Assembly.GetCallingAssembly().FullName,
                                    true);

            int length = args.Length - 1;   // number of parameters for new object does not include className
            object[] param = new object[length];    // create a new object array that we will use to pass parameters
            Array.ConstrainedCopy(args, 1, param, 0, length);   // copy the parameters from our passed in array to the new array
            return (T)Activator.CreateInstance(t, param);
        }
    }
}
