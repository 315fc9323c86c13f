// Stands in for the FIT SDK file encode-activity-recipe.test.js.
