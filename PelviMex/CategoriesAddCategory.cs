/*
 * Callback type for adding a category, with completion callbacks for its loading and loaded goals.
 */
namespace PelviMex {
	public delegate void CategoriesAddCategory<T>(T category, CategoryGoalOnComplete loadingCategoryGoalOnComplete, CategoryGoalOnComplete loadedCategoryGoalOnComplete);
}
