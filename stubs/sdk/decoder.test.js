// Stands in for the FIT SDK file decoder.test.js.
