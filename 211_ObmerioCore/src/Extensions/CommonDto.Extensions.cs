/*
 * Copies property values between DTOs and entities by reflection. The typed extension methods only
 * constrain which kinds of objects may be paired, and all of them delegate to Copy. Copy fills the
 * destination that was passed in, in place, and returns it.
 */
using Obmerio.Core.Dtos;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;

namespace Obmerio.Core.Extensions;
public static class EntityExtensions
{
    public static TModel EntityToModel<TModel, TEntity>(this TEntity source, TModel destination)
        where TModel : IDto, new()
        where TEntity : Data.IEntity
    {
        return Copy(source, destination);
    }

    public static TEntity ModelToEntity<TModel, TEntity>(this TModel source, TEntity destination)
        where TEntity : Data.IEntity, new()
        where TModel : IDto
    {
        return Copy(source, destination);
    }

    public static TModel To<TModel>(this TModel source, TModel destination)
    where TModel : IDto, new()
    {
        return Copy(source, destination);
    }

    public static TEntityTarget To<TEntitySource, TEntityTarget>(this TEntitySource source, TEntityTarget destination)
        where TEntitySource : Data.IEntity, new()
        where TEntityTarget : Data.IEntity, new()
    {
        return Copy(source, destination);
    }

    public static TCrudModel ToModel<TListModel, TCrudModel>(this TListModel source, TCrudModel destination)
        where TListModel : IDto, new()
        where TCrudModel : IDto, new()
    {

        return Copy(source, destination);
    }

    //This method just Copies Data From Source to Destination, that is all
    public static TTarget Copy<TSource, TTarget>(TSource source, TTarget target)
    {
        // Uses runtime types, so properties declared on derived types take part; source and target
        // must be non-null.
        var sourceProperties = source.GetType().GetProperties().Where(x => x.CanRead).ToList();
        var destinationProperties = target.GetType().GetProperties().Where(x => x.CanWrite).ToList();
        // Each readable source property is matched to the first writable target property with the
        // same name. A NotMappedAttribute on either side skips the pair, and source properties
        // without a match are ignored.
        foreach (var sourceProp in sourceProperties)
        {
            //check for NotMapped attribute
            if (sourceProp.CustomAttributes.Any(w => w.AttributeType == typeof(NotMappedAttribute)))
            {
                //Skip this property
                continue;
            }
            if (destinationProperties.Any(x => x.Name == sourceProp.Name))
            {
                var targetProp = destinationProperties.First(x => x.Name == sourceProp.Name);
                //check for NotMapped attribute
                if (targetProp.CustomAttributes.Any(w => w.AttributeType == typeof(NotMappedAttribute)))
                {
                    //Skip this property
                    continue;
                }
                if (targetProp.CanWrite)
                {
                    // A target property whose type implements IDto gets a fresh instance, filled
                    // recursively: a source Address with City X yields a new Address with City X.
                    // When the source value is null, the target keeps its current value.
                    if (typeof(IDto).IsAssignableFrom(targetProp.PropertyType))
                    {
                        //Initialize the model
                        var newPropModel = Activator.CreateInstance(targetProp.PropertyType);
                        //check if source prop is not null
                        var sourcePropValue = sourceProp.GetValue(source, null);
                        if (sourcePropValue != null)
                        {
                            //Assign the Model to the new instance
                            var updatedModel = Copy(sourcePropValue, newPropModel);
                            targetProp.SetValue(target, updatedModel, null);
                        }
                    }
                    else
                    {
                        // Other values are assigned as they are, so lists and other reference
                        // values end up shared between source and target. The two property types
                        // must be assignment-compatible, or SetValue throws.
                        targetProp.SetValue(target, sourceProp.GetValue(source, null), null);
                    }
                }
            }
        }
        return target;
    }


}
