// Stands in for the FIT SDK file utils.test.js.
