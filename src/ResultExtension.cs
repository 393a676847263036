/*
 * Builds a BimReview from an IssueModel by filling in the object held in BimReviewPart. It sets
 * the standard code and the Auto review type, and it turns every component of every issue case
 * into one component annotation. It also joins all case descriptions into Comment.
 */
using FENBEVO.IDBModel;
using System.Collections.Generic;
using System.Text;

namespace FENBEVO.IDBCommon
{
    public static class ResultExtension
    {
        public static BimReview ToBimReview(this IssueModel im)
        {
            BimReview bimReview = (BimReview)im.BimReviewPart;

            bimReview.StandardCode = im.StandardEntry;
            bimReview.ReviewType = ReviewType.Auto;
            // Existing picture annotations are kept, but component annotations are always rebuilt,
            // so any earlier entries are dropped.
            if (bimReview.PictureAnnotations == null)
            {
                bimReview.PictureAnnotations = new List<PictureAnnotation>();
            }
            bimReview.ComponentAnnotations = new List<ComponentAnnotation>();
            StringBuilder sb = new StringBuilder();
            foreach (IssueCase issueCase in im.IssueCases)
            {
                sb.Append(issueCase.Description);
                sb.Append("，");
                // Components are not de-duplicated; a component shared by two cases yields two
                // annotations.
                foreach (Component comp in issueCase.Components)
                {
                    ComponentAnnotation ca = new ComponentAnnotation()
                    {
                        Id = comp.Guid,
                        Storey = comp.StoreyName,
                        Type = comp.UserLabel
                    };

                    bimReview.ComponentAnnotations.Add(ca);
                }
            }
            if (sb.Length > 0)
            {
                // Descriptions are separated by full-width commas and the trailing one is removed.
                // Cases "A" and "B" give "A，B"; no cases give an empty Comment.
                sb = sb.Remove(sb.Length - 1, 1);
            }
            bimReview.Comment = sb.ToString();
            return bimReview;
        }
    }
}
