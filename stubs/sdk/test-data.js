// Stands in for the FIT SDK file test-data.js.
